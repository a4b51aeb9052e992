/*
 * Runs a fixed four-step sequence for the tree named "DOG/TeleportToPlayer": Stop, then DieEffect,
 * then Wait with float parameter 0.1, then TeleportToPlayer with float parameter 4. Tick stores
 * the agent and data, then Tick0 walks idx0 through the leaf methods Tick1 to Tick4, and each leaf
 * calls back into sender.TickAgent. TickAgent picks the forward delegates for the action ID, which
 * are set by the Set*Forward methods or through the base ReflectForwards. If no delegate is set,
 * it falls back to sender.ActiveAgent. Reset calls that arrive while a tick is running are held
 * until that tick ends, and the rst flags limit resetting to steps that were actually ticked.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT22 : Tree
{
   float activeFloatParameter;
   IAgent activeAgent;
   object activeData;
   Tree activeReferenceTree;
   /// <summary>
   /// Holds Resources.Time as read at the start of the latest Tick.
   /// </summary>
   float lastTickTime;
   /// <summary>
   /// Written by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
   /// two was set last.
   /// </summary>
   int lastTicked;
   /// <summary>
   /// Tick sets this for its whole duration so that a Reset arriving during the tick is deferred
   /// rather than run.
   /// </summary>
   bool tickActive = false;
   bool resetRequest = false;
   bool init = false;
   /// <summary>
   /// These are the Stop delegates stored by SetInitForward and SetTickForward; TickAgent calls the
   /// first only when init is true, and calls the second on every tick that was not already failed.
   /// </summary>
   TickForward AIFStop, ATFStop;
   ResetForward ARFStop;
   TickForward AIFWait, ATFWait;
   ResetForward ARFWait;
   TickForward AIFDieEffect, ATFDieEffect;
   ResetForward ARFDieEffect;
   TickForward AIFTeleportToPlayer, ATFTeleportToPlayer;
   ResetForward ARFTeleportToPlayer;

   /// <summary>
   /// Sets every tracked state to its idle value, calls the base Init with the agent, and binds
   /// forwards from that agent when reflectAgent is true.
   /// </summary>
   internal BTBehaviourLibraryPetsT22(IAgent agent, bool reflectAgent)
   { 
      activeComponent = -1;
      activeID = -1;
      activeStringParameter = string.Empty;
      activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
      lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
      // Every leaf starts with init true, so the first TickAgent call for each action is an init
      // tick.
      init1 = init2 = init3 = init4 = true;
      Core.Init();
      Init(agent); 
      if (reflectAgent) 
      {
         ReflectForwards(agent);
      }
   }

   internal BTBehaviourLibraryPetsT22(IAgent agent) 
	: this(agent, true) 
   {}

	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	public override System.Type LibraryActions
	{ get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;

   /// <summary>
   /// Calls only Core.Init; it neither calls Init with an agent nor binds any forwards.
   /// </summary>
   internal BTBehaviourLibraryPetsT22()
   {
      Core.Init();
   }

	public override int ActiveContext
	{ set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }

	public override float Frequency
	{ get { return 3.0f; } }

	public override string ActiveStringParameter
	{ get { return activeStringParameter; } }

	public override float ActiveFloatParameter
	{ get { return activeFloatParameter; } }

	public override IAgent ActiveAgent
	{ get { return activeAgent; } }

	public override object ActiveData
	{ get { return activeData; } }

	/// <summary>
	/// The cast stores the same ID twice, once as the typed action in lastTickedAction and once as
	/// a plain int in lastTicked.
	/// </summary>
	public override int LastTickedAction
	{ set { lastTicked = (int)(lastTickedAction = (BLBehaviourLibraryPets.ActionType)value); } }

	public override int LastTickedDecorator
	{ set { lastTicked = (int)(lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value); } }

	public override string Name
	{ get { return "DOG/TeleportToPlayer"; } }

	public override string ToString()
	{ return Name; }

	public override int ActiveComponent
	{ get { return activeComponent; } }

	public override Tree ActiveReferenceTree
	{ get { return activeReferenceTree; } }

	public override byte[] AssetData
	{ get { return null; } }

	/// <summary>
	/// The getter always reports true and the setter discards what it is given.
	/// </summary>
	public override bool Plugged
	{ get { return true; } set {} } 

	/// <summary>
	/// Component 0 is the sequence and 1 to 4 are its leaves; the reference tree is cleared on each
	/// change.
	/// </summary>
	void SetActiveComponent(int id) 
	{ 
		activeComponent = id; 
		activeReferenceTree = null;
	}

	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs, and
	/// they are cleared afterwards.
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
	  // A deferred Reset runs only after tickActive is false, because otherwise Reset would defer
	  // itself again; it gets the same agent and data as this tick.
	  if (resetRequest) 
	  {
		 Reset(agent, sender, data);
	  }
	  return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
	  // A reset requested during a tick is only flagged here; Tick performs it once the tick has
	  // finished.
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
	  // After Reset0, the last ticked action, the last ticked decorator and the context return to
	  // Unknown, so a later reader cannot see stale values.
	  lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	  lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	  activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Sets the ID and parameters that the forward delegates can read, runs the action, and then
	/// clears them. An unknown ID logs an error and returns Failure.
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
			case (int)BLBehaviourLibraryPets.ActionType.StopAction:
				// On an init tick, an init forward that returns Failure fails the action without
				// calling the tick forward. If it returns anything else, the tick forward still
				// runs in this same call.
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					// When no tick forward is set, the action is handed to the sender's active
					// agent.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;

			case (int)BLBehaviourLibraryPets.ActionType.WaitAction:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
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

			case (int)BLBehaviourLibraryPets.ActionType.DieEffectAction:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDieEffect != null)
				{
					result = ATFDieEffect(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;

			case (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction:
				if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFTeleportToPlayer != null)
				{
					result = ATFTeleportToPlayer(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Calls the action's reset forward if one is set. If none is set, or the ID matches no case,
	/// control falls through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StopAction:
				if (ARFStop != null)
				{
					ARFStop(sender);
					// This early return clears activeID only.
					activeID = -1;
					return;
				}
				break;

			case (int)BLBehaviourLibraryPets.ActionType.WaitAction:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;

			case (int)BLBehaviourLibraryPets.ActionType.DieEffectAction:
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;

			case (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction:
				if (ARFTeleportToPlayer != null)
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
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Returns false for any ID outside the four actions. Passing null clears that action's stored
	/// init forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StopAction:
				AIFStop = init;
				break;

			case (int)BLBehaviourLibraryPets.ActionType.WaitAction:
				AIFWait = init;
				break;

			case (int)BLBehaviourLibraryPets.ActionType.DieEffectAction:
				AIFDieEffect = init;
				break;

			case (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction:
				AIFTeleportToPlayer = init;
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
			case (int)BLBehaviourLibraryPets.ActionType.StopAction:
				ATFStop = tick;
				break;

			case (int)BLBehaviourLibraryPets.ActionType.WaitAction:
				ATFWait = tick;
				break;

			case (int)BLBehaviourLibraryPets.ActionType.DieEffectAction:
				ATFDieEffect = tick;
				break;

			case (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction:
				ATFTeleportToPlayer = tick;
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
			case (int)BLBehaviourLibraryPets.ActionType.StopAction:
				ARFStop = reset;
				break;

			case (int)BLBehaviourLibraryPets.ActionType.WaitAction:
				ARFWait = reset;
				break;

			case (int)BLBehaviourLibraryPets.ActionType.DieEffectAction:
				ARFDieEffect = reset;
				break;

			case (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction:
				ARFTeleportToPlayer = reset;
				break;

			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Registers the four actions by ID and name with the base ReflectForwards; a null target binds
	/// nothing.
	/// </summary>
	public override void ReflectForwards(object target) 
	{
		if (target != null)
		{
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StopAction, "StopAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.WaitAction, "WaitAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.DieEffectAction, "DieEffectAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction, "TeleportToPlayerAction");
		}
	}

	/// <summary>
	/// idx0 selects the step in this order: 0 Stop, 1 DieEffect, 2 Wait, 3 TeleportToPlayer. Any
	/// other value resets the sequence and returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0)
		{
		case 0:
			result = Tick1(sender);
			break;

		case 1:
			result = Tick2(sender);
			break;

		case 2:
			result = Tick3(sender);
			break;

		case 3:
			result = Tick4(sender);
			break;

		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			// On success the index moves on and Tick0 calls itself, so several steps can finish in
			// one tick. For example, if Stop succeeds and DieEffect returns Running, the result is
			// Running with idx0 at 1, and the next tick resumes at DieEffect.
			idx0 ++;
			// Once the fourth step succeeds, idx0 reaches 4; the sequence resets to idx0 0 and
			// reports Success.
			if (idx0 >= 4) { Reset0(sender); return BehaveResult.Success; }
			switch (idx0 - 1)
			{
			case 0:
				return Tick0(sender);
			case 1:
				return Tick0(sender);
			case 2:
				return Tick0(sender);
			}
			break;

		// Any failing step resets the whole sequence, so the next tick starts again from Stop.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Set by Tick0, so Reset0 does nothing until the sequence has been ticked at least once since
	/// its last reset.
	/// </summary>
	bool rst0 = false;
	int idx0 = 0;
	/// <summary>
	/// Each leaf reset checks its own rst flag, so ResetAgent is called only for steps that ran.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}

	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// init1 is true on the first call and again after the step completes, and it stays false
		// while the step reports Running.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StopAction, init1, sender, string.Empty, 0);
		// The sender's last ticked action is written after TickAgent returns, so it names this
		// step even when the step failed.
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StopAction;
		init1 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success:
				// Completing resets the leaf right away, which restores init1 and calls ResetAgent
				// before the sequence moves on.
				Reset1(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	bool rst1 = false;
	void Reset1(Tree sender)
	{
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StopAction, sender, string.Empty, 0);
		rst1 = false;
	}

	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.DieEffectAction, init2, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.DieEffectAction;
		init2 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	bool rst2 = false;
	void Reset2(Tree sender)
	{
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.DieEffectAction, sender, string.Empty, 0);
		rst2 = false;
	}

	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Wait gets 0.1 as its float parameter, and Reset3 passes the same value to ResetAgent.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.WaitAction, init3, sender, string.Empty, 0.1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.WaitAction;
		init3 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	bool rst3 = false;
	void Reset3(Tree sender)
	{
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.WaitAction, sender, string.Empty, 0.1f);
		rst3 = false;
	}

	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// TeleportToPlayer gets 4 as its float parameter, and Reset4 passes the same value to
		// ResetAgent.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction, init4, sender, string.Empty, 4f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction;
		init4 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	bool rst4 = false;
	void Reset4(Tree sender)
	{
		// This guard stops a second ResetAgent call for TeleportToPlayer when Tick4 has already
		// reset it on completion and Reset0 then runs.
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction, sender, string.Empty, 4f);
		rst4 = false;
	}
}
