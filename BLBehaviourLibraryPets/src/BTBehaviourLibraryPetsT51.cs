/*
 * Runs a fixed behaviour tree whose root is a sequence of four actions, ticked in the order Stop,
 * DieEffect, Wait and TeleportToPlayer, each passed to sender.TickAgent under a numeric id. Tick
 * stores the agent and data, walks the sequence from the saved index idx0, then clears them; a
 * Reset that arrives during a tick is deferred through resetRequest until Tick0 returns. TickAgent
 * sends an id to the delegates stored by SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, and falls back to the agent's own Tick or Reset. Per-node rst flags let each
 * Reset method act only after its node has been ticked.
 */
#pragma warning disable 109	// Disable "The member is hides inherited member"
using Behave.Runtime;

public class BTBehaviourLibraryPetsT51 : Tree
{
	/// <summary>
	/// Stays -1 until the first SetActiveComponent call; afterwards it is 0 for the root sequence
	/// and 1 to 4 for the child actions.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the id only for the length of a TickAgent or ResetAgent call, and is -1 otherwise.
	/// </summary>
	private int activeID = -1;
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	private IAgent activeAgent;
	private object activeData;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private Tree activeReferenceTree;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0, so that a Reset made from inside the tree is deferred
	/// rather than run mid-walk.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;

	public override int ActiveContext { set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 10; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	/// <summary>
	/// Stores the typed value and the raw int; LastTickedDecorator writes the same lastTicked
	/// field, so it holds whichever setter ran last.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	/// <summary>
	/// One flag per child; true means the child's next TickAgent call is the first of a run, so its
	/// init forward is called.
	/// </summary>
	private bool init1 = true, init2 = true, init3 = true, init4 = true;
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

	private bool init = false;
	
	internal BTBehaviourLibraryPetsT51()
	{
		Core.Init();
	}
	
	/// <summary>
	/// Defaults reflectAgent to true, so the agent itself is searched for forward handlers.
	/// </summary>
	internal BTBehaviourLibraryPetsT51(IAgent agent) : this(agent, true)
	{ }
	
	internal BTBehaviourLibraryPetsT51(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		if(resetRequest)
		{}
		base.Init(agent);
		// Runs after base.Init, with the agent as the reflection target.
		if(reflectAgent)
			ReflectForwards (agent);
	}

	public override string Name { get { return "MECH/TeleportToPlayer"; } }
	public override string ToString() { return "MECH/TeleportToPlayer"; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// The setter discards its value, so Plugged always reads true.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// The reference tree is always set to null here, so ActiveReferenceTree is null once any node
	/// has been ticked.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		BTBehaviourLibraryPetsT51 t = null;
		activeReferenceTree = t;
	}
	
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Set before Tick0 so that any Reset call made during the walk only raises resetRequest.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult res = Tick0 (sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// The deferred reset runs after agent and data are cleared, and Reset stores this call's
		// agent and data again for Reset0.
		if(resetRequest)
			Reset(agent, sender, data);
		return res;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		// Clearing the request first means a reset pending from an earlier tick is served by this
		// one call.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0 (sender);
		activeData = null;
		activeAgent = null;
		// The last-ticked markers and context go back to Unknown only on a real reset, not on a
		// deferred one.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Handler for one action id: on a first tick (init true) the init forward runs first, and a
	/// Failure from it ends the call without ticking; otherwise the tick forward, or the agent's
	/// own Tick when none is set, gives the result.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult res = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.Stop: //MECH/Stop, line 4
				if (init && AIFStop != null)
				{
					if(AIFStop(sender) == BehaveResult.Failure)
					{
						res = BehaveResult.Failure;
					}
					else if (ATFStop != null)
	 					res = ATFStop(sender);
					else
	 					res = sender.ActiveAgent.Tick(sender);
				}
				else if (ATFStop != null)
	 				res = ATFStop(sender);
				else
	 				res = sender.ActiveAgent.Tick(sender);
			break;
			case (int)BLBehaviourLibraryPets.ActionType.Wait: //MECH/Wait, line 14
				if (init && AIFWait != null)
				{
					if(AIFWait(sender) == BehaveResult.Failure)
					{
						res = BehaveResult.Failure;
					}
					else if (ATFWait != null)
	 					res = ATFWait(sender);
					else
	 					res = sender.ActiveAgent.Tick(sender);
				}
				else if (ATFWait != null)
	 				res = ATFWait(sender);
				else
	 				res = sender.ActiveAgent.Tick(sender);
			break;
			case (int)BLBehaviourLibraryPets.ActionType.DieEffect: //MECH/DieEffect, line 15
				if (init && AIFDieEffect != null)
				{
					if(AIFDieEffect(sender) == BehaveResult.Failure)
					{
						res = BehaveResult.Failure;
					}
					else if (ATFDieEffect != null)
	 					res = ATFDieEffect(sender);
					else
	 					res = sender.ActiveAgent.Tick(sender);
				}
				else if (ATFDieEffect != null)
	 				res = ATFDieEffect(sender);
				else
	 				res = sender.ActiveAgent.Tick(sender);
			break;
			case (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer: //MECH/TeleportToPlayer, line 17
				if (init && AIFTeleportToPlayer != null)
				{
					if(AIFTeleportToPlayer(sender) == BehaveResult.Failure)
					{
						res = BehaveResult.Failure;
					}
					else if (ATFTeleportToPlayer != null)
	 					res = ATFTeleportToPlayer(sender);
					else
	 					res = sender.ActiveAgent.Tick(sender);
				}
				else if (ATFTeleportToPlayer != null)
	 				res = ATFTeleportToPlayer(sender);
				else
	 				res = sender.ActiveAgent.Tick(sender);
			break;
			// Ids outside the four handled actions are logged and reported as Failure.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id.ToString());
	 			res = BehaveResult.Failure;
			break;
		}
		// The parameters are readable through the Active properties only while a handler runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return res;
	}

	/// <summary>
	/// Calls the reset forward for the id when one is set and returns at once; otherwise control
	/// drops to the agent's own Reset below.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.Stop: //MECH/Stop, line 4
			if (ARFStop != null)
			{
	 				ARFStop(sender);
					activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryPets.ActionType.Wait: //MECH/Wait, line 14
			if (ARFWait != null)
			{
	 				ARFWait(sender);
					activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryPets.ActionType.DieEffect: //MECH/DieEffect, line 15
			if (ARFDieEffect != null)
			{
	 				ARFDieEffect(sender);
					activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer: //MECH/TeleportToPlayer, line 17
			if (ARFTeleportToPlayer != null)
			{
	 				ARFTeleportToPlayer(sender);
					activeID = -1;
				return;
			}
			break;
		}
		// Reached by any id without a reset forward, including ids outside the four actions, since
		// the switch has no default.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Per action, AIF holds the init forward, ATF the tick forward and ARF the reset forward; a
	/// null field makes TickAgent or ResetAgent fall back to the agent.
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
	/// Returns false and changes no field for an id outside the four actions; passing null clears
	/// that action's init forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.Stop: //MECH/Stop, line 4
			AIFStop = init;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.Wait: //MECH/Wait, line 14
			AIFWait = init;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.DieEffect: //MECH/DieEffect, line 15
			AIFDieEffect = init;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer: //MECH/TeleportToPlayer, line 17
			AIFTeleportToPlayer = init;
			break;
			default:
				return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.Stop: //MECH/Stop, line 4
			ATFStop = tick;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.Wait: //MECH/Wait, line 14
			ATFWait = tick;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.DieEffect: //MECH/DieEffect, line 15
			ATFDieEffect = tick;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer: //MECH/TeleportToPlayer, line 17
			ATFTeleportToPlayer = tick;
			break;
			default:
				return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.Stop: //MECH/Stop, line 4
			ARFStop = reset;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.Wait: //MECH/Wait, line 14
			ARFWait = reset;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.DieEffect: //MECH/DieEffect, line 15
			ARFDieEffect = reset;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer: //MECH/TeleportToPlayer, line 17
			ARFTeleportToPlayer = reset;
			break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// A null target does nothing; otherwise each of the four action ids is paired with its method
	/// name and passed to the inherited overload.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.DieEffect, "DieEffectAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer, "TeleportToPlayerAction");
		}
	}
	/// <summary>
	/// idx0 is the index of the next child to tick, from 0 to 3; each rst flag marks a node ticked
	/// since its last reset.
	/// </summary>
	int idx0; 
	bool rst0, rst1, rst2, rst3, rst4;
	/// <summary>
	/// Sequence over the four children, resumed from idx0 each tick.
	/// </summary>
	BehaveResult Tick0 (Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0); 
		BehaveResult cst0;
		switch(idx0)
		{
			case 0: cst0 = Tick1(sender); break; // (4) MECH/Stop
			case 1: cst0 = Tick2(sender); break; // (15) MECH/DieEffect
			case 2: cst0 = Tick3(sender); break; // (14) MECH/Wait
			case 3: cst0 = Tick4(sender); break; // (17) MECH/TeleportToPlayer
			// An idx0 outside 0 to 3 resets the sequence and counts as Success.
			default: Reset0 (sender); return BehaveResult.Success;
		}
		switch (cst0) 
		{ 
			case BehaveResult.Success:
				// Example: Stop succeeds, idx0 becomes 1 and Tick0 recurses into DieEffect in the
				// same tick; after TeleportToPlayer succeeds idx0 reaches 4, the sequence resets
				// and returns Success.
				idx0++;
				if (idx0 >= 4) {Reset0 (sender); return BehaveResult.Success;}
				switch (idx0-1) // Repeat
				{
					case 0: return Tick0 (sender); // 4: MECH/Stop
					case 1: return Tick0 (sender); // 15: MECH/DieEffect
					case 2: return Tick0 (sender); // 14: MECH/Wait
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				// Any child failing resets the whole sequence, so the next tick starts again at
				// Stop.
				Reset0(sender);
				return BehaveResult.Failure;
			// Running leaves idx0 as it is, so the next Tick resumes the same child with its init
			// flag false.
			default: return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the sequence index and every ticked child; the rst0 guard makes repeated calls
	/// without a tick in between do nothing.
	/// </summary>
	void Reset0 (Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}
	/// <summary>
	/// Ticks the Stop child with id 22, no string and a float of 0.
	/// </summary>
	BehaveResult Tick1 (Tree sender) // MECH/Stop
	{
		rst1 = true;
		SetActiveComponent(1); 
		BehaveResult o = sender.TickAgent (22, init1, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 22;
		// A Running result clears init1, so the init forward is skipped on later ticks until the
		// child finishes or is reset.
		init1 = o != BehaveResult.Running;
		// Success and Failure both reset the child at once, sending ResetAgent and setting init1
		// back to true.
		if (o == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
		if (o == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	void Reset1 (Tree sender)
	{
		// The rst1 guard stops ResetAgent being sent twice, once here on completion and again from
		// Reset0.
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.0f);
		rst1 = false;
	}
	/// <summary>
	/// Ticks the DieEffect child with id 5 and a float of 0, following the same init and reset
	/// pattern as Tick1.
	/// </summary>
	BehaveResult Tick2 (Tree sender) // MECH/DieEffect
	{
		rst2 = true;
		SetActiveComponent(2); 
		BehaveResult o = sender.TickAgent (5, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 5;
		init2 = o != BehaveResult.Running;
		if (o == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		if (o == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	void Reset2 (Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(5, sender, string.Empty, 0.0f);
		rst2 = false;
	}
	/// <summary>
	/// Ticks the Wait child with id 25 and a float of 0.1, which TickAgent exposes through
	/// ActiveFloatParameter.
	/// </summary>
	BehaveResult Tick3 (Tree sender) // MECH/Wait
	{
		rst3 = true;
		SetActiveComponent(3); 
		BehaveResult o = sender.TickAgent (25, init3, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 25;
		init3 = o != BehaveResult.Running;
		if (o == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		if (o == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	void Reset3 (Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		// The same id and parameters used for ticking are passed to ResetAgent.
		sender.ResetAgent(25, sender, string.Empty, 0.1f);
		rst3 = false;
	}
	/// <summary>
	/// Ticks the TeleportToPlayer child with id 24 and a float of 4.0; as the last child, its
	/// Success completes the sequence in Tick0.
	/// </summary>
	BehaveResult Tick4 (Tree sender) // MECH/TeleportToPlayer
	{
		rst4 = true;
		SetActiveComponent(4); 
		BehaveResult o = sender.TickAgent (24, init4, sender, string.Empty, 4.0f);
		sender.LastTickedAction = 24;
		init4 = o != BehaveResult.Running;
		if (o == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		if (o == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	void Reset4 (Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(24, sender, string.Empty, 4.0f);
		rst4 = false;
	}
}
