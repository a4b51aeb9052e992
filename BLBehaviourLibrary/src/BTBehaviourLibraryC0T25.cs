/*
 * Runs a fixed behaviour tree one step per Tick call. Each leaf calls back into the ticking tree
 * through TickAgent and ResetAgent with a numeric id, and those methods pick the handler for that
 * id. For each id, TickAgent tries the registered delegate slots in a set order, then the typed
 * methods of a BABehaviourLibrary_BehaviourImpl agent, and last agent.Tick. The slots are filled
 * by the Set*Forward overloads, which keep one variant per kind, or by ReflectForwards, which
 * finds the agent's methods and properties by name. Progress is held in per-node fields: idx
 * counters for sequences, rst flags marking a node ticked since its last reset, and init flags
 * telling a leaf whether its next call starts the action.
 */
using Behave.Runtime;

/// <summary>
/// Behaviour tree for "MOB.GoblinChase". The root first runs the walk-and-seek branch and, once
/// that succeeds, the stop-animate-attack-wait branch. Each leaf action is handed to the agent through
/// TickAgent and ResetAgent, using action ids 1 (StartAnimation), 3 (Wait), 4 (Stop), 6
/// (SeekPlayer) and 7 (Attack).
/// </summary>
public class BTBehaviourLibraryC0T25 : Tree
{
	/// <summary>
	/// Set to Resources.Time at the start of every Tick; no other member shown here reads it.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by both LastTickedAction and LastTickedDecorator, so it holds whichever of the two
	/// was set most recently, cast to int.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copied from the init argument of the latest TickAgent call and exposed through TickInit, so
	/// a handler can ask whether the current call starts its action.
	/// </summary>
	private bool m_Init;
	
	/// <summary>
	/// Each action id has a group of eight delegate slots: two init kinds, three tick kinds and
	/// three reset kinds. The setters clear the sibling slots whenever they store a non-null
	/// delegate, so a group filled only through the setters holds at most one non-null init, one
	/// tick and one reset.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForwardShort AIFSStartAnimation;
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;
	
	private TickForward AIFWait;
	private TickForwardShort AIFSWait;
	private TickForward ATFWait;
	private TickForwardShort ATFSWait;
	private TickForwardProperty ATFPWait;
	private ResetForward ARFWait;
	private ResetForwardShort ARFSWait;
	private ResetForwardProperty ARFPWait;
	
	private TickForward AIFStop;
	private TickForwardShort AIFSStop;
	private TickForward ATFStop;
	private TickForwardShort ATFSStop;
	private TickForwardProperty ATFPStop;
	private ResetForward ARFStop;
	private ResetForwardShort ARFSStop;
	private ResetForwardProperty ARFPStop;
	
	private TickForward AIFSeekPlayer;
	private TickForwardShort AIFSSeekPlayer;
	private TickForward ATFSeekPlayer;
	private TickForwardShort ATFSSeekPlayer;
	private TickForwardProperty ATFPSeekPlayer;
	private ResetForward ARFSeekPlayer;
	private ResetForwardShort ARFSSeekPlayer;
	private ResetForwardProperty ARFPSeekPlayer;
	
	private TickForward AIFAttack;
	private TickForwardShort AIFSAttack;
	private TickForward ATFAttack;
	private TickForwardShort ATFSAttack;
	private TickForwardProperty ATFPAttack;
	private ResetForward ARFAttack;
	private ResetForwardShort ARFSAttack;
	private ResetForwardProperty ARFPAttack;
	
	/// <summary>
	/// Binds the tree to the agent. When reflectAgent is true, the agent's matching methods and
	/// properties are also registered as forwards, so TickAgent can call them through delegates
	/// instead of casting the agent on every tick.
	/// </summary>
	internal BTBehaviourLibraryC0T25(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		// With reflection skipped, every slot starts null, and TickAgent relies on the
		// BABehaviourLibrary_BehaviourImpl cast or agent.Tick until a Set*Forward call fills a
		// slot.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as passing reflectAgent = true.
	/// </summary>
	internal BTBehaviourLibraryC0T25(IAgent agent) : this(agent, true)
	{
	}
	
	private int activeComponent = -1;
	/// <summary>
	/// Holds the id being dispatched while TickAgent or ResetAgent runs, and is set back to -1 on
	/// each normal return path of both methods.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Copied from the sender in Tick. All three fields below go back to Unknown in Reset.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	
	/// <summary>
	/// One flag per leaf (nodes 2, 3, 5, 6, 7, 8), passed as the init argument of TickAgent. A flag
	/// is true until its leaf returns Running, false while the action is in progress, and true
	/// again once the action succeeds, fails or is reset.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	
	/// <summary>
	/// Calls only Core.Init. Unlike the other constructors it skips base.Init and ReflectForwards,
	/// so no agent is bound or reflected here.
	/// </summary>
	internal BTBehaviourLibraryC0T25()
	{
		Core.Init();
	}
	
	/// <summary>
	/// Reports the context taken from the sender at the last Tick, or Unknown after Reset.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)this.activeContext;
		}
	}
	
	public override float Frequency
	{
		get
		{
			return 0;
		}
	}
	
	/// <summary>
	/// Write-only. Leaves call it on the sender after each TickAgent. It stores the value as an
	/// ActionType and also in the shared lastTicked field.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			this.lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			this.lastTicked = (int)(this.lastTickedAction);
		}
	}
	
	/// <summary>
	/// Write-only twin of LastTickedAction for decorators. It overwrites the same lastTicked field.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			this.lastTicked = (int)(this.lastTickedDecorator);
		}
	}
	
	public override string Name
	{
		get
		{
			return "MOB.GoblinChase";
		}
	}
	
	public override string ToString()
	{
		return this.Name;
	}
	
	/// <summary>
	/// Reflects the init flag of the most recent TickAgent call, not of any particular leaf.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}
	
	public override object AssetData
	{
		get
		{
		return 	null;
		}
	}
	
	/// <summary>
	/// Entry point for one step of the tree. The sender's context is copied first so that
	/// ActiveContext answers for the tree doing the ticking, even when this tree is driven as part
	/// of another.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		this.activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		// Leaves dispatch through sender.TickAgent, so when another tree is the sender its
		// forwards handle the actions, not this tree's slots.
		var __result = Tick0(agent, sender, data);
		if (__result != BehaveResult.Running)
		{
			// A full Reset runs only when this tree is its own sender. Tick0 has already reset its
			// nodes through Reset0 on Success or Failure, so here Reset0 finds rst0 false and
			// returns, and the call mainly clears the last-ticked and context fields.
			if (sender == this)
			{
				Reset(agent, sender, data);
			}
		}
		return __result;
	}
	
	/// <summary>
	/// Clears the bookkeeping fields and then resets the node tree. Reset0 returns at once unless
	/// the root was ticked since its last reset, so calling this twice is harmless.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
			lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	
	/// <summary>
	/// Dispatches one step of action id. When init is true, the init handler runs first. A Success
	/// from it ends the action at once with Success. Any other result falls through to the tick
	/// handler in the same call. Ids not listed, or ids with no handler and an agent that is not a
	/// BABehaviourLibrary_BehaviourImpl, end in agent.Tick(sender, init).
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		this.activeID = id;
		m_Init = init;
		switch (id)
		{
			case 1:
				// The init chain uses else-if. Once a slot is non-null, the later options are not
				// tried even when that slot returns Running or Failure.
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						// Example: an init handler returns Success, so the tick handler is never
						// called and the leaf sees Success on its first call.
						if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (AIFSStartAnimation != null)
					{
						if (AIFSStartAnimation(sender) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
				}
				// The tick chain is tried in order: full-signature slot, short slot, property
				// slot, then the typed agent method. The first one present decides the result.
				if (ATFStartAnimation != null)
				{
					var __result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return __result;
				}
				if (ATFSStartAnimation != null)
				{
					var __result = ATFSStartAnimation(sender);
					this.activeID = -1;
					return __result;
				}
				if (ATFPStartAnimation != null)
				{
					var __result = ATFPStartAnimation();
					this.activeID = -1;
					return __result;
				}
				// The cast path calls the agent's method directly, without a delegate. It is
				// reached when no tick slot was registered for this id, for example when the tree
				// was built without reflection.
				if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return __result;
				}
				// With no tick handler of any kind, control leaves the switch and reaches the
				// agent.Tick fallback.
				break;
			// Wait (id 3) follows the same init-then-tick order as id 1.
			case 3:
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (AIFSWait != null)
					{
						if (AIFSWait(sender) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
				}
				if (ATFWait != null)
				{
					var __result = ATFWait(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return __result;
				}
				if (ATFSWait != null)
				{
					var __result = ATFSWait(sender);
					this.activeID = -1;
					return __result;
				}
				if (ATFPWait != null)
				{
					var __result = ATFPWait();
					this.activeID = -1;
					return __result;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return __result;
				}
				break;
			// Stop (id 4) follows the same init-then-tick order as id 1.
			case 4:
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (AIFSStop != null)
					{
						if (AIFSStop(sender) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
				}
				if (ATFStop != null)
				{
					var __result = ATFStop(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return __result;
				}
				if (ATFSStop != null)
				{
					var __result = ATFSStop(sender);
					this.activeID = -1;
					return __result;
				}
				if (ATFPStop != null)
				{
					var __result = ATFPStop();
					this.activeID = -1;
					return __result;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return __result;
				}
				break;
			// SeekPlayer (id 6) follows the same init-then-tick order as id 1.
			case 6:
				if (init)
				{
					if (AIFSeekPlayer != null)
					{
						if (AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (AIFSSeekPlayer != null)
					{
						if (AIFSSeekPlayer(sender) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitSeekPlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
				}
				if (ATFSeekPlayer != null)
				{
					var __result = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return __result;
				}
				if (ATFSSeekPlayer != null)
				{
					var __result = ATFSSeekPlayer(sender);
					this.activeID = -1;
					return __result;
				}
				if (ATFPSeekPlayer != null)
				{
					var __result = ATFPSeekPlayer();
					this.activeID = -1;
					return __result;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return __result;
				}
				break;
			// Attack (id 7) follows the same init-then-tick order as id 1.
			case 7:
				if (init)
				{
					if (AIFAttack != null)
					{
						if (AIFAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (AIFSAttack != null)
					{
						if (AIFSAttack(sender) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitAttackAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							this.activeID = -1;
							return BehaveResult.Success;
						}
					}
				}
				if (ATFAttack != null)
				{
					var __result = ATFAttack(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return __result;
				}
				if (ATFSAttack != null)
				{
					var __result = ATFSAttack(sender);
					this.activeID = -1;
					return __result;
				}
				if (ATFPAttack != null)
				{
					var __result = ATFPAttack();
					this.activeID = -1;
					return __result;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickAttackAction(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return __result;
				}
				break;
		}
		// Reached for ids outside the switch and for listed ids that found no handler.
		var __agentResult = agent.Tick(sender, init);
		this.activeID = -1;
		return __agentResult;
	}
	
	/// <summary>
	/// Ends action id. A registered reset slot handles it and returns at once. If no slot is set, a
	/// BABehaviourLibrary_BehaviourImpl agent's typed reset runs, and control then breaks out to
	/// agent.Reset(sender) as well. Any other id goes straight to agent.Reset(sender).
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		this.activeID = id;
		switch (id)
		{
			case 1:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return;
				}
				else if (ARFSStartAnimation != null)
				{
					ARFSStartAnimation(sender);
					this.activeID = -1;
					return;
				}
				else if (ARFPStartAnimation != null)
				{
					// A property-style reset is a property setter, so it is given
					// BehaveResult.Failure as the value to assign.
					ARFPStartAnimation(BehaveResult.Failure);
					this.activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				}
				// No return here. After the typed reset, agent.Reset(sender) below is also called.
				break;
			// Wait (id 3) follows the same reset order as id 1.
			case 3:
				if (ARFWait != null)
				{
					ARFWait(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return;
				}
				else if (ARFSWait != null)
				{
					ARFSWait(sender);
					this.activeID = -1;
					return;
				}
				else if (ARFPWait != null)
				{
					ARFPWait(BehaveResult.Failure);
					this.activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Stop (id 4) follows the same reset order as id 1.
			case 4:
				if (ARFStop != null)
				{
					ARFStop(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return;
				}
				else if (ARFSStop != null)
				{
					ARFSStop(sender);
					this.activeID = -1;
					return;
				}
				else if (ARFPStop != null)
				{
					ARFPStop(BehaveResult.Failure);
					this.activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// SeekPlayer (id 6) follows the same reset order as id 1.
			case 6:
				if (ARFSeekPlayer != null)
				{
					ARFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return;
				}
				else if (ARFSSeekPlayer != null)
				{
					ARFSSeekPlayer(sender);
					this.activeID = -1;
					return;
				}
				else if (ARFPSeekPlayer != null)
				{
					ARFPSeekPlayer(BehaveResult.Failure);
					this.activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Attack (id 7) follows the same reset order as id 1.
			case 7:
				if (ARFAttack != null)
				{
					ARFAttack(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return;
				}
				else if (ARFSAttack != null)
				{
					ARFSAttack(sender);
					this.activeID = -1;
					return;
				}
				else if (ARFPAttack != null)
				{
					ARFPAttack(BehaveResult.Failure);
					this.activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetAttackAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
		}
		// Reached for ids outside the switch and after a typed agent reset.
		agent.Reset(sender);
		this.activeID = -1;
		return;
	}
	
	/// <summary>
	/// Stores a full-signature init delegate for id. A non-null delegate removes the short init
	/// slot so only one init kind stays active. Passing null clears only this slot, and any short
	/// delegate already there stays. Ids other than 1, 3, 4, 6 and 7 are logged as errors and
	/// nothing is stored.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 1:
				AIFStartAnimation = init;
				// Clearing the short slot matters because TickAgent checks the full slot first
				// only when it is non-null. A stale short delegate would run again once the full
				// one was removed.
				if (init != null)
				{
					AIFSStartAnimation = null;
				}
				break;
			case 3:
				AIFWait = init;
				if (init != null)
				{
					AIFSWait = null;
				}
				break;
			case 4:
				AIFStop = init;
				if (init != null)
				{
					AIFSStop = null;
				}
				break;
			case 6:
				AIFSeekPlayer = init;
				if (init != null)
				{
					AIFSSeekPlayer = null;
				}
				break;
			case 7:
				AIFAttack = init;
				if (init != null)
				{
					AIFSAttack = null;
				}
				break;
			// The log line reports whether the id is an action or a decorator in
			// BLBehaviourLibrary, to help locate a mismatched registration.
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a full-signature tick delegate for id. A non-null value clears both the short and
	/// property tick slots. Null clears only this slot. Unknown ids are logged and ignored.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 1:
				ATFStartAnimation = tick;
				if (tick != null)
				{
					ATFSStartAnimation = null;
				}
				if (tick != null)
				{
					ATFPStartAnimation = null;
				}
				break;
			case 3:
				ATFWait = tick;
				if (tick != null)
				{
					ATFSWait = null;
				}
				if (tick != null)
				{
					ATFPWait = null;
				}
				break;
			case 4:
				ATFStop = tick;
				if (tick != null)
				{
					ATFSStop = null;
				}
				if (tick != null)
				{
					ATFPStop = null;
				}
				break;
			case 6:
				ATFSeekPlayer = tick;
				if (tick != null)
				{
					ATFSSeekPlayer = null;
				}
				if (tick != null)
				{
					ATFPSeekPlayer = null;
				}
				break;
			case 7:
				ATFAttack = tick;
				if (tick != null)
				{
					ATFSAttack = null;
				}
				if (tick != null)
				{
					ATFPAttack = null;
				}
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a full-signature reset delegate for id. A non-null value clears the short and
	/// property reset slots. Null clears only this slot. Unknown ids are logged.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 1:
				ARFStartAnimation = reset;
				if (reset != null)
				{
					ARFSStartAnimation = null;
				}
				if (reset != null)
				{
					ARFPStartAnimation = null;
				}
				break;
			case 3:
				ARFWait = reset;
				if (reset != null)
				{
					ARFSWait = null;
				}
				if (reset != null)
				{
					ARFPWait = null;
				}
				break;
			case 4:
				ARFStop = reset;
				if (reset != null)
				{
					ARFSStop = null;
				}
				if (reset != null)
				{
					ARFPStop = null;
				}
				break;
			case 6:
				ARFSeekPlayer = reset;
				if (reset != null)
				{
					ARFSSeekPlayer = null;
				}
				if (reset != null)
				{
					ARFPSeekPlayer = null;
				}
				break;
			case 7:
				ARFAttack = reset;
				if (reset != null)
				{
					ARFSAttack = null;
				}
				if (reset != null)
				{
					ARFPAttack = null;
				}
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short-signature counterpart of the init setter above. A non-null value clears the full init
	/// slot for the same id.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
			case 1:
				AIFSStartAnimation = init;
				if (init != null)
				{
					AIFStartAnimation = null;
				}
				break;
			case 3:
				AIFSWait = init;
				if (init != null)
				{
					AIFWait = null;
				}
				break;
			case 4:
				AIFSStop = init;
				if (init != null)
				{
					AIFStop = null;
				}
				break;
			case 6:
				AIFSSeekPlayer = init;
				if (init != null)
				{
					AIFSeekPlayer = null;
				}
				break;
			case 7:
				AIFSAttack = init;
				if (init != null)
				{
					AIFAttack = null;
				}
				break;
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short-signature tick setter. A non-null value clears the full and property tick slots.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
			case 1:
				ATFSStartAnimation = tick;
				if (tick != null)
				{
					ATFStartAnimation = null;
				}
				if (tick != null)
				{
					ATFPStartAnimation = null;
				}
				break;
			case 3:
				ATFSWait = tick;
				if (tick != null)
				{
					ATFWait = null;
				}
				if (tick != null)
				{
					ATFPWait = null;
				}
				break;
			case 4:
				ATFSStop = tick;
				if (tick != null)
				{
					ATFStop = null;
				}
				if (tick != null)
				{
					ATFPStop = null;
				}
				break;
			case 6:
				ATFSSeekPlayer = tick;
				if (tick != null)
				{
					ATFSeekPlayer = null;
				}
				if (tick != null)
				{
					ATFPSeekPlayer = null;
				}
				break;
			case 7:
				ATFSAttack = tick;
				if (tick != null)
				{
					ATFAttack = null;
				}
				if (tick != null)
				{
					ATFPAttack = null;
				}
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short-signature reset setter. A non-null value clears the full and property reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			case 1:
				ARFSStartAnimation = reset;
				if (reset != null)
				{
					ARFStartAnimation = null;
				}
				if (reset != null)
				{
					ARFPStartAnimation = null;
				}
				break;
			case 3:
				ARFSWait = reset;
				if (reset != null)
				{
					ARFWait = null;
				}
				if (reset != null)
				{
					ARFPWait = null;
				}
				break;
			case 4:
				ARFSStop = reset;
				if (reset != null)
				{
					ARFStop = null;
				}
				if (reset != null)
				{
					ARFPStop = null;
				}
				break;
			case 6:
				ARFSSeekPlayer = reset;
				if (reset != null)
				{
					ARFSeekPlayer = null;
				}
				if (reset != null)
				{
					ARFPSeekPlayer = null;
				}
				break;
			case 7:
				ARFSAttack = reset;
				if (reset != null)
				{
					ARFAttack = null;
				}
				if (reset != null)
				{
					ARFPAttack = null;
				}
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Property tick setter for delegates bound to a property getter. A non-null value clears the
	/// full and short tick slots.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
			case 1:
				ATFPStartAnimation = tick;
				if (tick != null)
				{
					ATFStartAnimation = null;
				}
				if (tick != null)
				{
					ATFSStartAnimation = null;
				}
				break;
			case 3:
				ATFPWait = tick;
				if (tick != null)
				{
					ATFWait = null;
				}
				if (tick != null)
				{
					ATFSWait = null;
				}
				break;
			case 4:
				ATFPStop = tick;
				if (tick != null)
				{
					ATFStop = null;
				}
				if (tick != null)
				{
					ATFSStop = null;
				}
				break;
			case 6:
				ATFPSeekPlayer = tick;
				if (tick != null)
				{
					ATFSeekPlayer = null;
				}
				if (tick != null)
				{
					ATFSSeekPlayer = null;
				}
				break;
			case 7:
				ATFPAttack = tick;
				if (tick != null)
				{
					ATFAttack = null;
				}
				if (tick != null)
				{
					ATFSAttack = null;
				}
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Property reset setter for delegates bound to a property setter, which ResetAgent calls with
	/// Failure. A non-null value clears the full and short reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			case 1:
				ARFPStartAnimation = reset;
				if (reset != null)
				{
					ARFStartAnimation = null;
				}
				if (reset != null)
				{
					ARFSStartAnimation = null;
				}
				break;
			case 3:
				ARFPWait = reset;
				if (reset != null)
				{
					ARFWait = null;
				}
				if (reset != null)
				{
					ARFSWait = null;
				}
				break;
			case 4:
				ARFPStop = reset;
				if (reset != null)
				{
					ARFStop = null;
				}
				if (reset != null)
				{
					ARFSStop = null;
				}
				break;
			case 6:
				ARFPSeekPlayer = reset;
				if (reset != null)
				{
					ARFSeekPlayer = null;
				}
				if (reset != null)
				{
					ARFSSeekPlayer = null;
				}
				break;
			case 7:
				ARFPAttack = reset;
				if (reset != null)
				{
					ARFAttack = null;
				}
				if (reset != null)
				{
					ARFSAttack = null;
				}
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Finds each action's handlers on target by name and registers them through the setters.
	/// Methods must be public instance methods. Init and Tick must return BehaveResult and Reset
	/// must return void. A handler that is not found leaves its slot as it was, and one that is
	/// found replaces any earlier slot of the same kind.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target registers nothing and leaves every slot unchanged.
		if (target != null)
		{
			var targetType = target.GetType();
			System.Reflection.MethodInfo methodInit;
			System.Reflection.MethodInfo methodTick;
			System.Reflection.MethodInfo methodReset;
			System.Reflection.PropertyInfo property;
			// These flags record which kind each found member is, so the right delegate type is
			// built. They are set back to false before each action's block, because the blocks
			// share them.
			bool isMethodInitShort = false;
			bool isMethodTickShort = false;
			bool isMethodResetShort = false;
			bool isPropertyTickProperty = false;
			bool isPropertyResetProperty = false;
			{
				// The full signature (Tree, string, float, IAgent, object) is tried first. A
				// method with that name but a different return type is treated as not found.
				methodInit = targetType.GetMethod("InitStartAnimationAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodInit == null) || (methodInit.ReturnType != typeof(BehaveResult)))
				{
					methodInit = null;
				}
				methodTick = targetType.GetMethod("TickStartAnimationAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodTick == null) || (methodTick.ReturnType != typeof(BehaveResult)))
				{
					methodTick = null;
				}
				methodReset = targetType.GetMethod("ResetStartAnimationAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodReset == null) || (methodReset.ReturnType != typeof(void)))
				{
					methodReset = null;
				}
				// Only if no full init was found is the one-parameter (Tree) overload tried. The
				// short flag is true only when that overload exists with the right return type.
				if (methodInit == null)
				{
					methodInit = targetType.GetMethod("InitStartAnimationAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodInit == null) || (methodInit.ReturnType != typeof(BehaveResult)))
					{
						methodInit = null;
					}
					isMethodInitShort = (methodInit != null);
				}
				if (methodTick == null)
				{
					methodTick = targetType.GetMethod("TickStartAnimationAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodTick == null) || (methodTick.ReturnType != typeof(BehaveResult)))
					{
						methodTick = null;
					}
					isMethodTickShort = (methodTick != null);
				}
				if (methodReset == null)
				{
					methodReset = targetType.GetMethod("ResetStartAnimationAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodReset == null) || (methodReset.ReturnType != typeof(void)))
					{
						methodReset = null;
					}
					isMethodResetShort = (methodReset != null);
				}
				// A public BehaveResult property named after the action is the last option. Its
				// getter serves as tick and its setter as reset, but only for roles that no method
				// filled.
				property = targetType.GetProperty("StartAnimationAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, typeof(BehaveResult), new System.Type[]{}, null);
				if (property != null)
				{
					if (methodTick == null)
					{
						methodTick = property.GetGetMethod();
						isPropertyTickProperty = true;
					}
					if (methodReset == null)
					{
						// For a read-only property GetSetMethod returns null. The property flag is
						// still set, but the null check below skips registration, so the reset
						// slot keeps its earlier value.
						methodReset = property.GetSetMethod();
						isPropertyResetProperty = true;
					}
				}
				// Registration goes through the setters, so a found member also clears the other
				// kinds in its group, as the setters do.
				if (methodInit != null)
				{
					if (isMethodInitShort)
					{
						SetInitForward(1, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit) as TickForwardShort);
					}
					else
					{
						SetInitForward(1, System.Delegate.CreateDelegate(typeof(TickForward), target, methodInit) as TickForward);
					}
				}
				// The property check comes first because a property getter takes no parameters and
				// only fits TickForwardProperty.
				if (methodTick != null)
				{
					if (isPropertyTickProperty)
					{
						SetTickForward(1, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick) as TickForwardProperty);
					}
					else if (isMethodTickShort)
					{
						SetTickForward(1, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick) as TickForwardShort);
					}
					else
					{
						SetTickForward(1, System.Delegate.CreateDelegate(typeof(TickForward), target, methodTick) as TickForward);
					}
				}
				if (methodReset != null)
				{
					if (isPropertyResetProperty)
					{
						SetResetForward(1, (System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset) as ResetForwardProperty));
					}
					else if (isMethodResetShort)
					{
						SetResetForward(1, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset) as ResetForwardShort);
					}
					else
					{
						SetResetForward(1, System.Delegate.CreateDelegate(typeof(ResetForward), target, methodReset) as ResetForward);
					}
				}
			}
			// Flags are cleared before the Wait block. methodInit, methodTick, methodReset and
			// property are all reassigned by the first lookups below, so they need no reset.
			isMethodInitShort = false;
			isMethodTickShort = false;
			isMethodResetShort = false;
			isPropertyTickProperty = false;
			isPropertyResetProperty = false;
			{
				// The Wait handlers register under id 3, using the same lookup order as
				// StartAnimation.
				methodInit = targetType.GetMethod("InitWaitAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodInit == null) || (methodInit.ReturnType != typeof(BehaveResult)))
				{
					methodInit = null;
				}
				methodTick = targetType.GetMethod("TickWaitAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodTick == null) || (methodTick.ReturnType != typeof(BehaveResult)))
				{
					methodTick = null;
				}
				methodReset = targetType.GetMethod("ResetWaitAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodReset == null) || (methodReset.ReturnType != typeof(void)))
				{
					methodReset = null;
				}
				if (methodInit == null)
				{
					methodInit = targetType.GetMethod("InitWaitAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodInit == null) || (methodInit.ReturnType != typeof(BehaveResult)))
					{
						methodInit = null;
					}
					isMethodInitShort = (methodInit != null);
				}
				if (methodTick == null)
				{
					methodTick = targetType.GetMethod("TickWaitAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodTick == null) || (methodTick.ReturnType != typeof(BehaveResult)))
					{
						methodTick = null;
					}
					isMethodTickShort = (methodTick != null);
				}
				if (methodReset == null)
				{
					methodReset = targetType.GetMethod("ResetWaitAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodReset == null) || (methodReset.ReturnType != typeof(void)))
					{
						methodReset = null;
					}
					isMethodResetShort = (methodReset != null);
				}
				property = targetType.GetProperty("WaitAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, typeof(BehaveResult), new System.Type[]{}, null);
				if (property != null)
				{
					if (methodTick == null)
					{
						methodTick = property.GetGetMethod();
						isPropertyTickProperty = true;
					}
					if (methodReset == null)
					{
						methodReset = property.GetSetMethod();
						isPropertyResetProperty = true;
					}
				}
				if (methodInit != null)
				{
					if (isMethodInitShort)
					{
						SetInitForward(3, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit) as TickForwardShort);
					}
					else
					{
						SetInitForward(3, System.Delegate.CreateDelegate(typeof(TickForward), target, methodInit) as TickForward);
					}
				}
				if (methodTick != null)
				{
					if (isPropertyTickProperty)
					{
						SetTickForward(3, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick) as TickForwardProperty);
					}
					else if (isMethodTickShort)
					{
						SetTickForward(3, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick) as TickForwardShort);
					}
					else
					{
						SetTickForward(3, System.Delegate.CreateDelegate(typeof(TickForward), target, methodTick) as TickForward);
					}
				}
				if (methodReset != null)
				{
					if (isPropertyResetProperty)
					{
						SetResetForward(3, (System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset) as ResetForwardProperty));
					}
					else if (isMethodResetShort)
					{
						SetResetForward(3, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset) as ResetForwardShort);
					}
					else
					{
						SetResetForward(3, System.Delegate.CreateDelegate(typeof(ResetForward), target, methodReset) as ResetForward);
					}
				}
			}
			isMethodInitShort = false;
			isMethodTickShort = false;
			isMethodResetShort = false;
			isPropertyTickProperty = false;
			isPropertyResetProperty = false;
			{
				// The Stop handlers register under id 4, using the same lookup order.
				methodInit = targetType.GetMethod("InitStopAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodInit == null) || (methodInit.ReturnType != typeof(BehaveResult)))
				{
					methodInit = null;
				}
				methodTick = targetType.GetMethod("TickStopAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodTick == null) || (methodTick.ReturnType != typeof(BehaveResult)))
				{
					methodTick = null;
				}
				methodReset = targetType.GetMethod("ResetStopAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodReset == null) || (methodReset.ReturnType != typeof(void)))
				{
					methodReset = null;
				}
				if (methodInit == null)
				{
					methodInit = targetType.GetMethod("InitStopAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodInit == null) || (methodInit.ReturnType != typeof(BehaveResult)))
					{
						methodInit = null;
					}
					isMethodInitShort = (methodInit != null);
				}
				if (methodTick == null)
				{
					methodTick = targetType.GetMethod("TickStopAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodTick == null) || (methodTick.ReturnType != typeof(BehaveResult)))
					{
						methodTick = null;
					}
					isMethodTickShort = (methodTick != null);
				}
				if (methodReset == null)
				{
					methodReset = targetType.GetMethod("ResetStopAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodReset == null) || (methodReset.ReturnType != typeof(void)))
					{
						methodReset = null;
					}
					isMethodResetShort = (methodReset != null);
				}
				property = targetType.GetProperty("StopAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, typeof(BehaveResult), new System.Type[]{}, null);
				if (property != null)
				{
					if (methodTick == null)
					{
						methodTick = property.GetGetMethod();
						isPropertyTickProperty = true;
					}
					if (methodReset == null)
					{
						methodReset = property.GetSetMethod();
						isPropertyResetProperty = true;
					}
				}
				if (methodInit != null)
				{
					if (isMethodInitShort)
					{
						SetInitForward(4, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit) as TickForwardShort);
					}
					else
					{
						SetInitForward(4, System.Delegate.CreateDelegate(typeof(TickForward), target, methodInit) as TickForward);
					}
				}
				if (methodTick != null)
				{
					if (isPropertyTickProperty)
					{
						SetTickForward(4, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick) as TickForwardProperty);
					}
					else if (isMethodTickShort)
					{
						SetTickForward(4, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick) as TickForwardShort);
					}
					else
					{
						SetTickForward(4, System.Delegate.CreateDelegate(typeof(TickForward), target, methodTick) as TickForward);
					}
				}
				if (methodReset != null)
				{
					if (isPropertyResetProperty)
					{
						SetResetForward(4, (System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset) as ResetForwardProperty));
					}
					else if (isMethodResetShort)
					{
						SetResetForward(4, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset) as ResetForwardShort);
					}
					else
					{
						SetResetForward(4, System.Delegate.CreateDelegate(typeof(ResetForward), target, methodReset) as ResetForward);
					}
				}
			}
			isMethodInitShort = false;
			isMethodTickShort = false;
			isMethodResetShort = false;
			isPropertyTickProperty = false;
			isPropertyResetProperty = false;
			{
				// The SeekPlayer handlers register under id 6, using the same lookup order.
				methodInit = targetType.GetMethod("InitSeekPlayerAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodInit == null) || (methodInit.ReturnType != typeof(BehaveResult)))
				{
					methodInit = null;
				}
				methodTick = targetType.GetMethod("TickSeekPlayerAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodTick == null) || (methodTick.ReturnType != typeof(BehaveResult)))
				{
					methodTick = null;
				}
				methodReset = targetType.GetMethod("ResetSeekPlayerAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodReset == null) || (methodReset.ReturnType != typeof(void)))
				{
					methodReset = null;
				}
				if (methodInit == null)
				{
					methodInit = targetType.GetMethod("InitSeekPlayerAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodInit == null) || (methodInit.ReturnType != typeof(BehaveResult)))
					{
						methodInit = null;
					}
					isMethodInitShort = (methodInit != null);
				}
				if (methodTick == null)
				{
					methodTick = targetType.GetMethod("TickSeekPlayerAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodTick == null) || (methodTick.ReturnType != typeof(BehaveResult)))
					{
						methodTick = null;
					}
					isMethodTickShort = (methodTick != null);
				}
				if (methodReset == null)
				{
					methodReset = targetType.GetMethod("ResetSeekPlayerAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodReset == null) || (methodReset.ReturnType != typeof(void)))
					{
						methodReset = null;
					}
					isMethodResetShort = (methodReset != null);
				}
				property = targetType.GetProperty("SeekPlayerAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, typeof(BehaveResult), new System.Type[]{}, null);
				if (property != null)
				{
					if (methodTick == null)
					{
						methodTick = property.GetGetMethod();
						isPropertyTickProperty = true;
					}
					if (methodReset == null)
					{
						methodReset = property.GetSetMethod();
						isPropertyResetProperty = true;
					}
				}
				if (methodInit != null)
				{
					if (isMethodInitShort)
					{
						SetInitForward(6, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit) as TickForwardShort);
					}
					else
					{
						SetInitForward(6, System.Delegate.CreateDelegate(typeof(TickForward), target, methodInit) as TickForward);
					}
				}
				if (methodTick != null)
				{
					if (isPropertyTickProperty)
					{
						SetTickForward(6, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick) as TickForwardProperty);
					}
					else if (isMethodTickShort)
					{
						SetTickForward(6, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick) as TickForwardShort);
					}
					else
					{
						SetTickForward(6, System.Delegate.CreateDelegate(typeof(TickForward), target, methodTick) as TickForward);
					}
				}
				if (methodReset != null)
				{
					if (isPropertyResetProperty)
					{
						SetResetForward(6, (System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset) as ResetForwardProperty));
					}
					else if (isMethodResetShort)
					{
						SetResetForward(6, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset) as ResetForwardShort);
					}
					else
					{
						SetResetForward(6, System.Delegate.CreateDelegate(typeof(ResetForward), target, methodReset) as ResetForward);
					}
				}
			}
			isMethodInitShort = false;
			isMethodTickShort = false;
			isMethodResetShort = false;
			isPropertyTickProperty = false;
			isPropertyResetProperty = false;
			{
				// The Attack handlers register under id 7, using the same lookup order.
				methodInit = targetType.GetMethod("InitAttackAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodInit == null) || (methodInit.ReturnType != typeof(BehaveResult)))
				{
					methodInit = null;
				}
				methodTick = targetType.GetMethod("TickAttackAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodTick == null) || (methodTick.ReturnType != typeof(BehaveResult)))
				{
					methodTick = null;
				}
				methodReset = targetType.GetMethod("ResetAttackAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
				if ((methodReset == null) || (methodReset.ReturnType != typeof(void)))
				{
					methodReset = null;
				}
				if (methodInit == null)
				{
					methodInit = targetType.GetMethod("InitAttackAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodInit == null) || (methodInit.ReturnType != typeof(BehaveResult)))
					{
						methodInit = null;
					}
					isMethodInitShort = (methodInit != null);
				}
				if (methodTick == null)
				{
					methodTick = targetType.GetMethod("TickAttackAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodTick == null) || (methodTick.ReturnType != typeof(BehaveResult)))
					{
						methodTick = null;
					}
					isMethodTickShort = (methodTick != null);
				}
				if (methodReset == null)
				{
					methodReset = targetType.GetMethod("ResetAttackAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, new System.Type[]{typeof(Tree)}, null);
					if ((methodReset == null) || (methodReset.ReturnType != typeof(void)))
					{
						methodReset = null;
					}
					isMethodResetShort = (methodReset != null);
				}
				property = targetType.GetProperty("AttackAction", (System.Reflection.BindingFlags.InvokeMethod | (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.Instance))), null, typeof(BehaveResult), new System.Type[]{}, null);
				if (property != null)
				{
					if (methodTick == null)
					{
						methodTick = property.GetGetMethod();
						isPropertyTickProperty = true;
					}
					if (methodReset == null)
					{
						methodReset = property.GetSetMethod();
						isPropertyResetProperty = true;
					}
				}
				if (methodInit != null)
				{
					if (isMethodInitShort)
					{
						SetInitForward(7, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit) as TickForwardShort);
					}
					else
					{
						SetInitForward(7, System.Delegate.CreateDelegate(typeof(TickForward), target, methodInit) as TickForward);
					}
				}
				if (methodTick != null)
				{
					if (isPropertyTickProperty)
					{
						SetTickForward(7, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick) as TickForwardProperty);
					}
					else if (isMethodTickShort)
					{
						SetTickForward(7, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick) as TickForwardShort);
					}
					else
					{
						SetTickForward(7, System.Delegate.CreateDelegate(typeof(TickForward), target, methodTick) as TickForward);
					}
				}
				if (methodReset != null)
				{
					if (isPropertyResetProperty)
					{
						SetResetForward(7, (System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset) as ResetForwardProperty));
					}
					else if (isMethodResetShort)
					{
						SetResetForward(7, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset) as ResetForwardShort);
					}
					else
					{
						SetResetForward(7, System.Delegate.CreateDelegate(typeof(ResetForward), target, methodReset) as ResetForward);
					}
				}
			}
		}
	}
	
	//  -> Root
	private int idx0 = 0;
	/// <summary>
	/// idx0 is the index of the root's current child (0 or 1). rst0 is true once the root has been
	/// ticked since its last reset, and Reset0 uses it to skip work.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// Root node that walks its children in order. If child 0 (walk/seek) succeeds, the root reports
	/// Running and child 1 (stop/attack) runs on the next tick. The root succeeds once both children
	/// have succeeded, and fails as soon as either child fails. Either outcome resets the whole
	/// subtree.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Set before the children run, so any Reset0 from this call, even through a failing child,
		// does its work.
		this.rst0 = true;
		var __result = BehaveResult.Failure;
		switch (idx0)
		{
			case 0:
				__result = Tick1(agent, sender, data);
				break;
			case 1:
				__result = Tick4(agent, sender, data);
				break;
			// An out-of-range index can only be left over from an unfinished reset. It is treated
			// as finished and the node starts over.
			default:
				Reset0(agent, sender, data);
				return BehaveResult.Success;
		}
		// A child that returns Running leaves idx0 unchanged, so the same child runs again on the
		// next tick.
		switch (__result)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				// After child 0 succeeds, idx0 is 1, so this test is false and the root returns
				// Running. When child 1 succeeds, idx0 reaches 2 and the branch above has already
				// returned Success.
				if (idx0-1 == 1)
				{
					return Tick0(agent, sender, data);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets the root's index and then both branches. Each child reset checks its own rst flag, so
	/// a branch that was never entered makes no ResetAgent calls.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		if (!this.rst0)
		{
			return;
		}
		// The index is cleared before the children are reset, so the next tick starts from the
		// first branch whatever the children report.
		this.idx0 = 0;
		Reset1(agent, sender, data);
		Reset4(agent, sender, data);
		this.rst0 = false;
	}
	
	//  -> Sequence
	private int idx1 = 0;
	/// <summary>
	/// idx1 selects the walk leaf (0) or the SeekPlayer leaf (1). rst1 marks this sequence ticked
	/// since its last reset.
	/// </summary>
	private bool rst1 = false;
	/// <summary>
	/// Runs StartAnimation("walk") and then SeekPlayer, advancing one child per tick on success.
	/// It fails on the first child that fails, and succeeds only after both have succeeded.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		// Marked before ticking so a later Reset1 reaches the leaves that were started.
		this.rst1 = true;
		var __result = BehaveResult.Failure;
		switch (idx1)
		{
			case 0:
				__result = Tick2(agent, sender, data);
				break;
			case 1:
				__result = Tick3(agent, sender, data);
				break;
			default:
				Reset1(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (__result)
		{
			case BehaveResult.Success:
				idx1++;
				if (idx1 >= 2)
				{
					Reset1(agent, sender, data);
					return BehaveResult.Success;
				}
				// Unlike Tick4, this sequence does not move on in the same tick. A walk Success
				// yields Running, and SeekPlayer first runs on the next tick.
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets both leaves of the walk-and-seek sequence. Each leaf's rst flag means only a leaf
	/// that was ticked gets a ResetAgent call.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if (!this.rst1)
		{
			return;
		}
		this.idx1 = 0;
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		this.rst1 = false;
	}
	
	//  -> (walk) StartAnimation
	private bool rst2 = false;
	/// <summary>
	/// Leaf that runs action 1 with string parameter "walk". Both Success and Failure trigger this
	/// leaf's reset, so the action's reset handler runs right after it finishes, before the next
	/// sibling starts.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		this.rst2 = true;
		// The stored init2 flag tells the handler whether this call starts the action. It is true
		// on the first call and after any finish.
		var __result = sender.TickAgent(agent, 1, this.init2, sender, "walk", 0f, data);
		// Reported to the sender, not to this tree, so the sender's LastTickedAction setter
		// decides where the id is kept.
		sender.LastTickedAction = 1;
		// Example: the first call returns Running, so init2 becomes false and the next call
		// continues the animation. A later Success sets it back to true, and Reset2 sets it to
		// true again as well.
		this.init2 = (__result == BehaveResult.Running) ? false : true;
		
		if (__result == BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (__result == BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Guarded by rst2 so the reset handler runs at most once per run of the leaf. When a parent
	/// reset follows the leaf's own reset on Success or Failure, this returns without calling
	/// ResetAgent again.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if (!this.rst2)
		{
			return;
		}
		this.init2 = true;
		// The same string and float passed at tick time are passed at reset, so the handler sees
		// matching parameters.
		sender.ResetAgent(agent, 1, sender, "walk", 0f, data);
		this.rst2 = false;
	}
	
	//  -> SeekPlayer
	private bool rst3 = false;
	/// <summary>
	/// Leaf that runs action 6 with an empty string and floatParameter 3. Its result becomes the
	/// second step of the walk-and-seek sequence.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		this.rst3 = true;
		// init3 is this leaf's own start flag. It is separate from init2, so the walk leaf's state
		// does not affect it.
		var __result = sender.TickAgent(agent, 6, this.init3, sender, "", 3f, data);
		sender.LastTickedAction = 6;
		this.init3 = (__result == BehaveResult.Running) ? false : true;
		
		if (__result == BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (__result == BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Runs the action 6 reset with the same parameters as the tick, only if this leaf was ticked
	/// since its last reset.
	/// </summary>
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		if (!this.rst3)
		{
			return;
		}
		this.init3 = true;
		sender.ResetAgent(agent, 6, sender, "", 3f, data);
		this.rst3 = false;
	}
	
	//  -> Sequence
	private int idx4 = 0;
	/// <summary>
	/// idx4 selects among Stop, the attack animation, Attack and Wait (0 to 3). rst4 marks this
	/// sequence ticked since its last reset.
	/// </summary>
	private bool rst4 = false;
	/// <summary>
	/// Runs Stop, StartAnimation("attack01"), Attack and Wait(0.1) in turn. On a success it moves
	/// to the next child within the same tick by calling itself again, so up to all four can run in
	/// one tick. The node fails on the first child that fails and succeeds once idx4 reaches 4.
	/// The recursion is bounded because idx4 rises by one each time.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		// Set again on each recursive call. Because a failure in any later child ends with Reset4,
		// every leaf ticked in this run gets reset.
		this.rst4 = true;
		var __result = BehaveResult.Failure;
		switch (idx4)
		{
			case 0:
				__result = Tick5(agent, sender, data);
				break;
			case 1:
				__result = Tick6(agent, sender, data);
				break;
			case 2:
				__result = Tick7(agent, sender, data);
				break;
			case 3:
				__result = Tick8(agent, sender, data);
				break;
			default:
				Reset4(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (__result)
		{
			case BehaveResult.Success:
				// Example: Stop succeeds, so idx4 becomes 1 and the recursion ticks the attack
				// animation in the same call. If that returns Running, idx4 stays 1 and the
				// animation resumes on the next tick.
				idx4++;
				if (idx4 >= 4)
				{
					Reset4(agent, sender, data);
					return BehaveResult.Success;
				}
				// The tests for idx4-1 of 0, 1 and 2 each recurse. A value of 3 would mean idx4 is
				// 4, which the check above has already handled.
				if (idx4-1 == 0)
				{
					return Tick4(agent, sender, data);
				}
				if (idx4-1 == 1)
				{
					return Tick4(agent, sender, data);
				}
				if (idx4-1 == 2)
				{
					return Tick4(agent, sender, data);
				}
				if (idx4-1 == 3)
				{
					return Tick4(agent, sender, data);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets the index and all four leaves. Leaves not reached in this run still have rst false
	/// and make no ResetAgent call.
	/// </summary>
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		if (!this.rst4)
		{
			return;
		}
		this.idx4 = 0;
		Reset5(agent, sender, data);
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		Reset8(agent, sender, data);
		this.rst4 = false;
	}
	
	//  ->  Stop
	private bool rst5 = false;
	/// <summary>
	/// Leaf that runs action 4 with an empty string and 0 as parameters. It is the first step after
	/// the seek branch succeeds.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		this.rst5 = true;
		// The stored init5 flag marks whether this call starts the action.
		var __result = sender.TickAgent(agent, 4, this.init5, sender, "", 0f, data);
		sender.LastTickedAction = 4;
		this.init5 = (__result == BehaveResult.Running) ? false : true;
		
		if (__result == BehaveResult.Failure)
		{
			Reset5(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (__result == BehaveResult.Success)
		{
			Reset5(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Runs the action 4 reset once per run of the leaf, guarded by rst5.
	/// </summary>
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		if (!this.rst5)
		{
			return;
		}
		this.init5 = true;
		sender.ResetAgent(agent, 4, sender, "", 0f, data);
		this.rst5 = false;
	}
	
	//  ->  (attack01) StartAnimation
	private bool rst6 = false;
	/// <summary>
	/// Leaf that runs action 1 again, this time with string parameter "attack01". It shares action
	/// id 1 and its handlers with the walk leaf but keeps its own init6 and rst6 flags.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		this.rst6 = true;
		// The same id 1 handler gets "attack01" here and "walk" in Tick2. The string is the only
		// thing that tells the two uses apart.
		var __result = sender.TickAgent(agent, 1, this.init6, sender, "attack01", 0f, data);
		sender.LastTickedAction = 1;
		this.init6 = (__result == BehaveResult.Running) ? false : true;
		if (__result == BehaveResult.Failure)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (__result == BehaveResult.Success)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets action 1 with "attack01", so the handler can tell this reset apart from the walk
	/// leaf's.
	/// </summary>
	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if (!this.rst6)
		{
			return;
		}
		this.init6 = true;
		sender.ResetAgent(agent, 1, sender, "attack01", 0f, data);
		this.rst6 = false;
	}
	
	//  ->  Attack
	private bool rst7 = false;
	/// <summary>
	/// Leaf that runs action 7 with an empty string and 0. It runs after the attack animation
	/// succeeds, in the same tick if that animation returned Success at once.
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		this.rst7 = true;
		var __result = sender.TickAgent(agent, 7, this.init7, sender, "", 0f, data);
		sender.LastTickedAction = 7;
		this.init7 = (__result == BehaveResult.Running) ? false : true;
		
		if (__result == BehaveResult.Failure)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (__result == BehaveResult.Success)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Runs the action 7 reset once per run of this leaf.
	/// </summary>
	private void Reset7(IAgent agent, Tree sender, object data)
	{
		if (!this.rst7)
		{
			return;
		}
		this.init7 = true;
		sender.ResetAgent(agent, 7, sender, "", 0f, data);
		this.rst7 = false;
	}
	
	//  ->  (0.1) Wait
	private bool rst8 = false;
	/// <summary>
	/// Leaf that runs action 3 with floatParameter 0.1. It is the last step of the second branch,
	/// and its Success makes idx4 reach 4.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		this.rst8 = true;
		// If all earlier steps succeeded on their first call, this leaf is reached in the same
		// tick as Stop. A Running result here leaves idx4 at 3 for the next tick.
		var __result = sender.TickAgent(agent, 3, this.init8, sender, "", 0.1f, data);
		sender.LastTickedAction = 3;
		this.init8 = (__result == BehaveResult.Running) ? false : true;
		
		if (__result == BehaveResult.Failure)
		{
			Reset8(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (__result == BehaveResult.Success)
		{
			Reset8(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Runs the action 3 reset with 0.1 once per run of this leaf. Together with Reset5 to Reset7,
	/// it is called from Reset4 when the sequence finishes or fails.
	/// </summary>
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		if (!this.rst8)
		{
			return;
		}
		this.init8 = true;
		sender.ResetAgent(agent, 3, sender, "", 0.1f, data);
		this.rst8 = false;
	}
}
