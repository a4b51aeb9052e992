/*
 * Runs a fixed behaviour tree for one agent. Tick enters Tick0, a two-step sequence: its first
 * step (Tick4) repeatedly ticks the reference tree ref1 and then checks action id 10, looping
 * while that check succeeds, and its second step ticks reference tree ref2. Actions and the
 * decorator are dispatched through TickAgent and ResetAgent, which try an assigned delegate first,
 * then the typed methods of a BABehaviourLibrary_BehaviourImpl agent, then the agent's generic
 * Tick or Reset. Each TickN sets its rstN flag and each ResetN acts only while that flag is set,
 * so resets reach only nodes that were actually ticked. Agent and data are exposed only while a
 * tick runs, and a Reset that arrives mid-tick is deferred until Tick0 returns.
 */
using System;
using Behave.Runtime;

 // Debugging
using Behave.Debugger;


public class BTBehaviourLibraryT1 : Tree
{
	/// <summary>
	/// Float argument of the TickAgent or ResetAgent call in progress; it is set back to 0 when
	/// that call finishes.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Time at which the latest Tick began, taken from Resources.Time.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// id was set most recently, as an int.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to decide whether to defer itself.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick checks it after Tick0 returns and performs
	/// the reset then.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Init flag of the latest TickAgent call.
	/// </summary>
	private bool init;
	/* componentTemp */ private bool m_DidRegisterDebug;

	/// <summary>
	/// Optional delegate slots per action id: AIF slots run on the init pass, ATF slots on every
	/// tick and ARF slots on reset. Each stays null until set through SetInitForward,
	/// SetTickForward or SetResetForward, and a null slot makes TickAgent or ResetAgent fall back
	/// to the agent's own methods.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFRandomRotate;
	private TickForward ATFRandomRotate;
	private ResetForward ARFRandomRotate;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFIsAlive;
	private TickForward ATFIsAlive;
	private ResetForward ARFIsAlive;
	/// <summary>
	/// The D-prefixed slots serve decorator id 29 in the same way the A-prefixed slots serve
	/// actions.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;

	/// <summary>
	/// Puts every bookkeeping field into its Unknown or -1 state, builds ref1 and ref2, and
	/// registers with the debugger before Init runs, so m_DidRegisterDebug is already true by the
	/// time any tick calls SetActiveComponent. init3 starts true so that the first tick of id 10
	/// takes its init pass.
	/// </summary>
	internal BTBehaviourLibraryT1(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		m_Plugged = true;
		ref1 = new BTBehaviourLibraryT3();
		ref2 = new BTBehaviourLibraryT0();
		init3 = true;

		Core.Init();
		if (resetRequest)
		{
		}
		Debugging.Register(this, agent);
		m_DidRegisterDebug = true;

		Init(agent);

		// The plain IAgent overload passes true and the BABehaviourLibrary_BehaviourImpl overload
		// passes false; for an impl agent, TickAgent and ResetAgent already call its typed methods
		// whenever no delegate is set.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT1(IAgent agent) : this(agent, true) { }
	internal BTBehaviourLibraryT1(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) { }

	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibrary.ActionType); }
	}

	public override int ActiveContext
	{
		set { activeContext = (BLBehaviourLibrary.ContextType)value; }
	}

	public override float Frequency
	{
		get { return 3; }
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

	public override int LastTickedAction
	{
		// Keeps the id both as the enum and as an int in lastTicked; a C# enum cast does not check
		// the value, so an id without a named member is still stored.
		set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator
	{
		set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}

	public override string Name
	{
		get { return "DECORATION/Lizard"; }
	}

	public override string ToString ()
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

	/// <summary>
	/// The finalizer removes this tree from the debugger registry that the constructor added it to.
	/// </summary>
	~BTBehaviourLibraryT1 ()
	{
		Debugging.Unregister(this);
	}

	/* componentTemp */ private int activeComponent;
	/* componentTemp */ private int activeID;
	/* componentTemp */ private string activeStringParameter;
	/* componentTemp */ private BLBehaviourLibrary.ContextType activeContext;
	/* componentTemp */ private BLBehaviourLibrary.ActionType lastTickedAction;
	/* componentTemp */ private BLBehaviourLibrary.DecoratorType lastTickedDecorator;
	/// <summary>
	/// Both reference trees are created once, in the constructor, and are reused across runs
	/// through their Reset.
	/// </summary>
	private BTBehaviourLibraryT3 ref1;
	private BTBehaviourLibraryT0 ref2;

	public override byte[] AssetData
	{
		get { return BLBehaviourLibrary.TreeAssetData(1, this); }
	}

	private bool m_Plugged;
	public override bool Plugged
	{
		get { return m_Plugged; }
		set { m_Plugged = value; }
	}

	/// <summary>
	/// Records which node is being evaluated and maps ids 1 and 2 to the reference trees those
	/// nodes tick; any other id clears activeReferenceTree. A reference tree whose ID is still 0 is
	/// registered with the debugger, and the debugger is then updated. For example, Tick2 passes 2,
	/// so ActiveReferenceTree returns ref2 for the duration of that step.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 1: activeReferenceTree = ref1; break;
			case 2: activeReferenceTree = ref2; break;
			default: activeReferenceTree = null; break;
		}
		if (activeReferenceTree != null && activeReferenceTree.ID == 0)
		{
			Debugging.RegisterReferenceTree(activeReferenceTree);
		}
		if (m_DidRegisterDebug)
		{
			Debugging.Update(this);
		}
	}

	/// <summary>
	/// Agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs; both
	/// are null again before this method returns.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		var res = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A Reset that arrived while Tick0 ran was only flagged; it is carried out here with the
		// same agent, sender and data, after the tick state has been cleared. The tick's result is
		// still the one returned.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return res;
	}

	/// <summary>
	/// When called during a tick, it only sets resetRequest for Tick to replay once Tick0 returns.
	/// Otherwise it runs Reset0 with agent and data exposed, then sets the last-ticked and context
	/// values back to Unknown.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data)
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

		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator by id. On an init call it first runs the init delegate,
	/// or else the typed Init method of a BABehaviourLibrary_BehaviourImpl agent, and returns
	/// Running at once if that call reports Running. It then runs the tick delegate, or else the
	/// typed Tick method, or else sender.ActiveAgent.Tick. Example: id 10 with init true on an impl
	/// agent with no delegates calls InitIsAliveAction; if that gives Success, TickIsAliveAction
	/// runs in the same call and its result is returned.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult res = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 21:
				if (init)
				{
					// When the init delegate is set, the typed Init method is not called. A
					// non-Running init result is replaced by the tick result below.
					if (AIFStartAnimation != null)
					{
						res = AIFStartAnimation(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						// The typed Init result is used only to detect Running; Success or Failure
						// here does not end the call.
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStartAnimationAction(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFStartAnimation != null)
				{
					res = ATFStartAnimation(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStartAnimationAction(sender);
					break;
				}
				// Reached only when no tick delegate is set and the agent is not a
				// BABehaviourLibrary_BehaviourImpl.
				res = sender.ActiveAgent.Tick(sender);
				break;
			case 23:
				if (init)
				{
					if (AIFStop != null)
					{
						res = AIFStop(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStopAction(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFStop != null)
				{
					res = ATFStop(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStopAction(sender);
					break;
				}
				res = sender.ActiveAgent.Tick(sender);
				break;
			case 26:
				if (init)
				{
					if (AIFWait != null)
					{
						res = AIFWait(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWaitAction(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFWait != null)
				{
					res = ATFWait(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWaitAction(sender);
					break;
				}
				res = sender.ActiveAgent.Tick(sender);
				break;
			case 27:
				if (init)
				{
					if (AIFWalkRandomDir != null)
					{
						res = AIFWalkRandomDir(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWalkRandomDirAction(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFWalkRandomDir != null)
				{
					res = ATFWalkRandomDir(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWalkRandomDirAction(sender);
					break;
				}
				res = sender.ActiveAgent.Tick(sender);
				break;
			// Id 29 is the one decorator in this switch and uses the D-prefixed slots; otherwise
			// it takes the same steps as the action cases.
			case 29:
				if (init)
				{
					if (DIFDuration != null)
					{
						res = DIFDuration(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDurationDecorator(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (DTFDuration != null)
				{
					res = DTFDuration(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDurationDecorator(sender);
					break;
				}
				res = sender.ActiveAgent.Tick(sender);
				break;
			case 16:
				if (init)
				{
					if (AIFRandomRotate != null)
					{
						res = AIFRandomRotate(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitRandomRotateAction(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFRandomRotate != null)
				{
					res = ATFRandomRotate(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickRandomRotateAction(sender);
					break;
				}
				res = sender.ActiveAgent.Tick(sender);
				break;
			case 4:
				if (init)
				{
					if (AIFDieEffect != null)
					{
						res = AIFDieEffect(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDieEffectAction(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFDieEffect != null)
				{
					res = ATFDieEffect(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDieEffectAction(sender);
					break;
				}
				res = sender.ActiveAgent.Tick(sender);
				break;
			case 13:
				if (init)
				{
					if (AIFNotifyDeath != null)
					{
						res = AIFNotifyDeath(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitNotifyDeathAction(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFNotifyDeath != null)
				{
					res = ATFNotifyDeath(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickNotifyDeathAction(sender);
					break;
				}
				res = sender.ActiveAgent.Tick(sender);
				break;
			case 1:
				if (init)
				{
					if (AIFAdjustExperience != null)
					{
						res = AIFAdjustExperience(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitAdjustExperienceAction(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFAdjustExperience != null)
				{
					res = ATFAdjustExperience(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickAdjustExperienceAction(sender);
					break;
				}
				res = sender.ActiveAgent.Tick(sender);
				break;
			case 3:
				if (init)
				{
					if (AIFDestroy != null)
					{
						res = AIFDestroy(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDestroyAction(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFDestroy != null)
				{
					res = ATFDestroy(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDestroyAction(sender);
					break;
				}
				res = sender.ActiveAgent.Tick(sender);
				break;
			case 10:
				if (init)
				{
					if (AIFIsAlive != null)
					{
						res = AIFIsAlive(sender);
						if (res == BehaveResult.Running) break;
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitIsAliveAction(sender) == BehaveResult.Running)
						{
							res = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFIsAlive != null)
				{
					res = ATFIsAlive(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					res = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickIsAliveAction(sender);
					break;
				}
				res = sender.ActiveAgent.Tick(sender);
				break;
			// Any id outside the eleven cases above is logged and yields Failure; for example, id
			// 99 gives Failure without touching the agent.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}
		// The active id and parameters are cleared before the debug override is read, so
		// ActiveStringParameter and ActiveFloatParameter carry values only inside the dispatched
		// call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		// For ids that BLBehaviourLibrary.IsAction accepts, a debugger override registered under
		// the action's enum name replaces the computed result, Running included.
		if (BLBehaviourLibrary.IsAction(id))
		{
			var actionName = ((BLBehaviourLibrary.ActionType)id).ToString();
			if (Debugging.HasOverride(sender, actionName))
			{
				res = Debugging.GetOverride(sender, actionName);
			}
		}

		return res;
	}

	/// <summary>
	/// Resets one action or decorator by id, with the same precedence as TickAgent. If a reset
	/// delegate is set, it is called and the method returns at once, so sender.ActiveAgent.Reset is
	/// not called on that path and the string and float parameters keep their values. Otherwise an
	/// impl agent gets its typed Reset method, and then that agent, any other agent, and any
	/// unknown id all reach the generic sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 21:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStartAnimationAction(sender); 
				}
				break;
			case 23:
				if (ARFStop != null)
				{
					ARFStop(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStopAction(sender);
				}
				break;
			case 26:
				if (ARFWait != null)
				{
					ARFWait(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWaitAction(sender);
				}
				break;
			case 27:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWalkRandomDirAction(sender);
				}
				break;
			case 29:
				if (DRFDuration != null)
				{
					DRFDuration(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDurationDecorator(sender);
				}
				break;
			case 16:
				if (ARFRandomRotate != null)
				{
					ARFRandomRotate(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetRandomRotateAction(sender);
				}
				break;
			case 4:
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDieEffectAction(sender);
				}
				break;
			case 13:
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetNotifyDeathAction(sender);
				}
				break;
			case 1:
				if (ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetAdjustExperienceAction(sender);
				}
				break;
			case 3:
				if (ARFDestroy != null)
				{
					ARFDestroy(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDestroyAction(sender);
				}
				break;
			case 10:
				if (ARFIsAlive != null)
				{
					ARFIsAlive(sender); activeID = -1; return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetIsAliveAction(sender);
				}
				break;
			default:
			break;
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores the delegate in the init slot for the id and returns true; an id without a slot
	/// changes nothing and returns false. Passing null clears the slot, which brings back the
	/// fallback in TickAgent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 21: AIFStartAnimation = init; break;
			case 23: AIFStop = init; break;
			case 26: AIFWait = init; break;
			case 27: AIFWalkRandomDir = init; break;
			case 29: DIFDuration = init; break;
			case 16: AIFRandomRotate = init; break;
			case 4: AIFDieEffect = init; break;
			case 13: AIFNotifyDeath = init; break;
			case 1: AIFAdjustExperience = init; break;
			case 3: AIFDestroy = init; break;
			case 10: AIFIsAlive = init; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id-to-slot mapping as SetInitForward, applied to the per-tick slots.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 21: ATFStartAnimation = tick; break;
			case 23: ATFStop = tick; break;
			case 26: ATFWait = tick; break;
			case 27: ATFWalkRandomDir = tick; break;
			case 29: DTFDuration = tick; break;
			case 16: ATFRandomRotate = tick; break;
			case 4: ATFDieEffect = tick; break;
			case 13: ATFNotifyDeath = tick; break;
			case 1: ATFAdjustExperience = tick; break;
			case 3: ATFDestroy = tick; break;
			case 10: ATFIsAlive = tick; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id-to-slot mapping as SetInitForward, applied to the reset slots.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 21: ARFStartAnimation = reset; break;
			case 23: ARFStop = reset; break;
			case 26: ARFWait = reset; break;
			case 27: ARFWalkRandomDir = reset; break;
			case 29: DRFDuration = reset; break;
			case 16: ARFRandomRotate = reset; break;
			case 4: ARFDieEffect = reset; break;
			case 13: ARFNotifyDeath = reset; break;
			case 1: ARFAdjustExperience = reset; break;
			case 3: ARFDestroy = reset; break;
			case 10: ARFIsAlive = reset; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Passes each id with its method-name stem to the base ReflectForwards, using the same ids as
	/// TickAgent, ResetAgent and the Set*Forward methods. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) return;
		base.ReflectForwards(target, 23, "StopAction");
		base.ReflectForwards(target, 21, "StartAnimationAction");
		base.ReflectForwards(target, 16, "RandomRotateAction");
		base.ReflectForwards(target, 27, "WalkRandomDirAction");
		base.ReflectForwards(target, 4, "DieEffectAction");
		base.ReflectForwards(target, 13, "NotifyDeathAction");
		base.ReflectForwards(target, 1, "AdjustExperienceAction");
		base.ReflectForwards(target, 26, "WaitAction");
		base.ReflectForwards(target, 3, "DestroyAction");
		base.ReflectForwards(target, 10, "IsAliveAction");
		base.ReflectForwards(target, 29, "DurationDecorator");
	}

	/* componentTemp */ private int idx0;
	/// <summary>
	/// Root sequence whose position is idx0: step 0 is Tick4 and step 1 is Tick2. A Success
	/// advances idx0 but returns Running, so the next step starts on the following tick. Once step
	/// 1 succeeds, idx0 reaches 2 and the sequence resets and reports Success. Any Failure resets
	/// it and reports Failure.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		// When the debugger asks to break at this node, the sender is unplugged. If the sender was
		// plugged, the tick pauses by returning Running; if it was already unplugged, evaluation
		// carries on.
		if (Debugging.ShouldBreak(this, 0)) { bool tmp = sender.Plugged; sender.Plugged = false; if (tmp) return BehaveResult.Running; }
		BehaveResult eval = BehaveResult.Failure;
		switch(idx0)
		{
		case 0:
			eval = Tick4(sender);
			break;
		case 1:
			eval = Tick2(sender);
			break;
		// An idx0 outside 0 and 1 resets the sequence and counts as Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch (eval)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/* componentTemp */ private void Reset0(Tree sender) { if (!rst0) return; idx0 = 0; Reset4(sender); Reset2(sender); rst0 = false; }
	/* componentTemp */ private bool rst0;
	/* componentTemp */ private bool rst1;
	/// <summary>
	/// Ticks ref1 with the sender's agent and data. On Success or Failure, ref1 is reset before the
	/// result is returned; on Running it is left as it is.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		if (Debugging.ShouldBreak(this, 1)) { bool tmp = sender.Plugged; sender.Plugged = false; if (tmp) return BehaveResult.Running; }
		BehaveResult eval = ref1.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (eval)
		{
		case BehaveResult.Success:
			Reset1(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/* componentTemp */ private void Reset1(Tree sender) { if (!rst1) return; ref1.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst1 = false; }
	/* componentTemp */ private bool rst2;
	/// <summary>
	/// Works like Tick1, but on ref2.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		if (Debugging.ShouldBreak(this, 2)) { bool tmp = sender.Plugged; sender.Plugged = false; if (tmp) return BehaveResult.Running; }
		BehaveResult eval = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (eval)
		{
		case BehaveResult.Success:
			Reset2(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/* componentTemp */ private void Reset2(Tree sender) { if (!rst2) return; ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst2 = false; }
	/* componentTemp */ private bool rst3;
	/* componentTemp */ private bool init3;
	/// <summary>
	/// Runs action id 10 through sender.TickAgent. init3 is true on the first tick and again after
	/// any Success or Failure, and false while the action reports Running, so the init pass runs
	/// once per run of the action. sender.LastTickedAction is set only after the call.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if (Debugging.ShouldBreak(this, 3)) { bool tmp = sender.Plugged; sender.Plugged = false; if (tmp) return BehaveResult.Running; }
		BehaveResult eval = sender.TickAgent(10, init3, sender, string.Empty, 0);
		sender.LastTickedAction = 10;
		init3 = eval != BehaveResult.Running;

		switch (eval)
		{
		case BehaveResult.Success:
			Reset3(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/* componentTemp */ private void Reset3(Tree sender) { if (!rst3) return; init3 = true; sender.ResetAgent(10, sender,string.Empty, 0); rst3 = false; }
	/* componentTemp */ private bool rst4;
	/// <summary>
	/// Repeats ref1 while action 10 succeeds. ref1 is ticked until it finishes, and then id 10 is
	/// checked. Success from id 10 resets both and returns Running, so ref1 starts over on the next
	/// tick; Running waits; Failure resets and returns ref1's last result. Example: ref1 Success
	/// followed by id 10 Failure gives Success, so Tick0 moves on to Tick2. ref1 Failure followed
	/// by id 10 Success still loops.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		if (Debugging.ShouldBreak(this, 4)) { bool tmp = sender.Plugged; sender.Plugged = false; if (tmp) return BehaveResult.Running; }
		BehaveResult eval = Tick1(sender);

		switch (eval)
		{
		case BehaveResult.Success:
		case BehaveResult.Failure:
			// Tick1 has already reset ref1 for these results and cleared rst1, so this call
			// returns without doing anything.
			Reset1(sender);
			break;
		default:
			return eval;
		}

		BehaveResult condition = Tick3(sender);
		switch (condition)
		{
		case BehaveResult.Success:
			Reset4(sender);
			return BehaveResult.Running;
		case BehaveResult.Running:
			return BehaveResult.Running;
		default:
			Reset4(sender);
			return eval;
		}
	}

	/* componentTemp */ private void Reset4(Tree sender) { if (!rst4) return; Reset1(sender);Reset3(sender); rst4 = false; }

}
