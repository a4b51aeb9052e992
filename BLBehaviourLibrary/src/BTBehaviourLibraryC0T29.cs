/*
 * Runs a fixed behaviour tree for one agent and sends each leaf's work to handler code found on
 * that agent. Tick enters a priority selector (Tick12), which asks the agent to pick one of three
 * branches when it starts fresh. The branches are: an "idle" animation followed by Wait; an "idle"
 * animation followed by RandomRotate under a Duration decorator with parameter 1; or a "walk"
 * animation, then WalkRandomDir under a Duration decorator with parameter 1.5, then Stop. Leaves
 * call sender.TickAgent and sender.ResetAgent with a numeric id. These calls go to delegates bound
 * by ReflectForwards or the Set*Forward overloads, then to BABehaviourLibrary_BehaviourImpl
 * methods, and last to agent.Tick and agent.Reset. Per-node idx, init and rst fields carry
 * progress between ticks, so a Running branch resumes on the next Tick.
 */
using Behave.Runtime;

/// Wrapper class for behaviour "MOB.GoblinWander".
public class BTBehaviourLibraryC0T29 : Tree
{
	/// <summary>
	/// Core.Init runs first and the base Init then takes the agent; binding handlers by reflection
	/// is the last step. When reflectAgent is false, no delegates are bound, so TickAgent and
	/// ResetAgent use the BABehaviourLibrary_BehaviourImpl methods if the agent has that type, and
	/// otherwise agent.Tick and agent.Reset. A null agent passed with reflectAgent true binds
	/// nothing, because ReflectForwards ignores a null target.
	/// </summary>
	internal BTBehaviourLibraryC0T29(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Short form that always reflects over the agent, so handler methods and properties on the
	/// agent's runtime type are bound as forward delegates during construction.
	/// </summary>
	internal BTBehaviourLibraryC0T29(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Receives Resources.Time at the start of every Tick call.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds the id most recently written through LastTickedAction or LastTickedDecorator. Both
	/// setters write here, so the last write wins whatever its kind; for example, action 2 followed
	/// by decorator 15 leaves 15.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copy of the init flag from the latest TickAgent call, exposed through TickInit. It is not
	/// cleared when that call returns, so it keeps the flag of the last dispatched node.
	/// </summary>
	private bool m_Init = false;


	/// <summary>
	/// Full-signature forward delegates, taking sender, string, float, agent and data. Each node
	/// type has an init, a tick and a reset slot. Fields starting with A serve action ids 1 to 5,
	/// and those starting with D serve decorator id 15. TickAgent and ResetAgent check these before
	/// the short and property variants declared further down.
	/// </summary>
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFWalkRandomDir = null;
	private TickForward ATFWalkRandomDir = null;
	private ResetForward ARFWalkRandomDir = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFRandomRotate = null;
	private TickForward ATFRandomRotate = null;
	private ResetForward ARFRandomRotate = null;
	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;

	private int activeComponent = -1;
	/// <summary>
	/// Id of the node being dispatched inside TickAgent or ResetAgent, and -1 at all other times.
	/// Every return path of TickAgent, and the end of ResetAgent, sets it back to -1.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Context copied from the sender on each Tick and reported through ActiveContext; Reset
	/// returns it to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	/// <summary>
	/// Types most recently written by the leaf and decorator nodes through the setters below; Reset
	/// clears both to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	// Internal tree instance fields -------------------------------
	private int idx0;
	/// <summary>
	/// Each node N marks rstN true when it is ticked, so ResetN does nothing for a node that has
	/// not run since its last reset. initN is true when that leaf or decorator's next TickAgent
	/// call must pass init = true. idxN holds the current child position of a sequence, or the
	/// chosen branch of the selector.
	/// </summary>
	private bool rst0 = false;
	private bool init1 = true;
	private bool rst1 = false;
	private bool init2 = true;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool init3 = true;
	private bool rst4 = false;
	private bool init4 = true;
	private int idx5;
	private bool rst5 = false;
	private bool init6 = true;
	private bool rst6 = false;
	private bool init7 = true;
	private bool rst7 = false;
	private int idx8;
	private bool rst8 = false;
	private bool init9 = true;
	private bool rst9 = false;
	private bool init10 = true;
	private bool rst10 = false;
	private bool rst11 = false;
	private bool init11 = true;
	private int idx12;
	private bool rst12 = false;
	private bool init12 = true;

	// Constructors ------------------------------------------------

	internal BTBehaviourLibraryC0T29() { Core.Init(); }

	/// <summary>
	/// Returns the stored context as an int. Tick reads this property from its sender, so when the
	/// tree is its own sender it reads back its own last value.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } }
	/// <summary>
	/// Constant reported to the runtime; 3f / 1f evaluates to 3.
	/// </summary>
	public override float Frequency { get { return 3f / 1f; } }
	
	/// <summary>
	/// Write-only. The int is converted to an ActionType and stored both in lastTickedAction and in
	/// the shared lastTicked field. Leaf nodes write it on the sender right after their TickAgent
	/// call; for example, Tick3 writes 2 and Tick11 writes 5.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Same pattern for decorators. Tick2 and Tick10 write 15 here after ticking their Duration
	/// decorator, which also replaces whatever action id lastTicked held.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	/// <summary>
	/// ToString returns this same string, so printing the tree shows its behaviour name.
	/// </summary>
	public override string Name { get { return "MOB.GoblinWander"; } }
	public override string ToString() { return Name; }
	/// <summary>
	/// Reports the init flag passed to the most recent TickAgent call.
	/// </summary>
	public override bool TickInit { get { return m_Init; } }
	public override System.Object AssetData { get { return null; } }

	// Tick "MOB.GoblinWander".
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Copies the caller's context. When sender is this tree, ActiveContext returns
		// activeContext itself, so the value stays as it was until Reset sets it to Unknown.
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;

		// All node logic starts at the root selector, node 12; around it Tick adds only the
		// context copy, the timestamp and the final reset below.
		BehaveResult resultTick12 = Tick12(agent, sender, data);
		// A finished run, Success or Failure, resets the whole tree only when the tree is its own
		// sender; with any other sender this reset is skipped here. Running leaves every node's
		// state in place, so the next Tick resumes the same branch and child.
		if (resultTick12 != BehaveResult.Running && sender == this) { Reset(agent, sender, data); }
		return resultTick12;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// The bookkeeping fields are cleared first. Reset12 then cascades down every branch that
		// was ticked, and each affected leaf or decorator reaches the agent through ResetAgent
		// with its own parameters.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		Reset12(agent, sender, data);
	}

	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Marks the node being dispatched for the length of this call; each exit below puts it
		// back to -1.
		activeID = id;
		// Kept so that TickInit can report whether the current dispatch is an initialising one.
		m_Init = init;

		BehaveResult result;
		// Ids 1 to 5 are the actions StartAnimation, WalkRandomDir, Wait, Stop and RandomRotate,
		// and 15 is the Duration decorator, matching the ids passed by Tick1 to Tick11. Any other
		// id skips the switch and goes to agent.Tick at the end. So does a known id for which no
		// tick handler is available.
		switch (id)
		{
			case 1:
			{
				// The init phase runs only when the caller passes init = true, which the nodes do
				// on their first tick after a reset. Exactly one handler is tried: the full
				// delegate, else the short delegate taking only the sender, else
				// InitStartAnimationAction when the agent is a BABehaviourLibrary_BehaviourImpl.
				// Failure returns at once and skips the tick phase. Any other init result is
				// dropped, and the tick phase follows in the same call.
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStartAnimation != null)
					{
						if (AIFSStartAnimation(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((agent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				// The tick phase uses the first handler present, in this order: full delegate,
				// short delegate, argument-less property getter, then the agent's own
				// TickStartAnimationAction. Its result is returned as it is. If none exists, break
				// leads to agent.Tick(sender, init), so an init handler may already have run
				// during this same call.
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (ATFSStartAnimation != null)
				{
					result = ATFSStartAnimation(sender);
					activeID = -1;
					return result;
				}
				else if (ATFPStartAnimation != null)
				{
					result = ATFPStartAnimation();
					activeID = -1;
					return result;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				break;
			}
			
			// Case 2 follows the same init-then-tick order for WalkRandomDir; Tick3 calls it with
			// an empty string and 1f as floatParameter.
			case 2:
			{
				if (init)
				{
					if (AIFWalkRandomDir != null)
					{
						if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSWalkRandomDir != null)
					{
						if (AIFSWalkRandomDir(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((agent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (ATFSWalkRandomDir != null)
				{
					result = ATFSWalkRandomDir(sender);
					activeID = -1;
					return result;
				}
				else if (ATFPWalkRandomDir != null)
				{
					result = ATFPWalkRandomDir();
					activeID = -1;
					return result;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				break;
			}
			
			// Case 3 dispatches Wait in the same order; Tick7 passes an empty string and 1f.
			case 3:
			{
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSWait != null)
					{
						if (AIFSWait(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((agent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				if (ATFWait != null)
				{
					result = ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (ATFSWait != null)
				{
					result = ATFSWait(sender);
					activeID = -1;
					return result;
				}
				else if (ATFPWait != null)
				{
					result = ATFPWait();
					activeID = -1;
					return result;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				break;
			}
			
			// Case 4 dispatches Stop; Tick4 passes an empty string and 0f.
			case 4:
			{
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStop != null)
					{
						if (AIFSStop(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((agent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				if (ATFStop != null)
				{
					result = ATFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (ATFSStop != null)
				{
					result = ATFSStop(sender);
					activeID = -1;
					return result;
				}
				else if (ATFPStop != null)
				{
					result = ATFPStop();
					activeID = -1;
					return result;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				break;
			}
			
			// Case 5 dispatches RandomRotate; Tick11 passes an empty string and 0f.
			case 5:
			{
				if (init)
				{
					if (AIFRandomRotate != null)
					{
						if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSRandomRotate != null)
					{
						if (AIFSRandomRotate(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((agent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				if (ATFRandomRotate != null)
				{
					result = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (ATFSRandomRotate != null)
				{
					result = ATFSRandomRotate(sender);
					activeID = -1;
					return result;
				}
				else if (ATFPRandomRotate != null)
				{
					result = ATFPRandomRotate();
					activeID = -1;
					return result;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				break;
			}
			
			// Case 15 is the Duration decorator. It is reached from Tick2 with floatParameter 1.5f
			// and from Tick10 with 1f. Here the result is more than a leaf outcome: it decides
			// whether those nodes tick their child at all. Failure from this handler makes its
			// node report Success.
			case 15:
			{
				if (init)
				{
					if (DIFDuration != null)
					{
						if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (DIFSDuration != null)
					{
						if (DIFSDuration(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((agent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				if (DTFDuration != null)
				{
					result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (DTFSDuration != null)
				{
					result = DTFSDuration(sender);
					activeID = -1;
					return result;
				}
				else if (DTFPDuration != null)
				{
					result = DTFPDuration();
					activeID = -1;
					return result;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				break;
			}
		}
        
		// Used for ids without a case and for ids with no tick handler. The agent receives only
		// the sender and the init flag, not the node's string, float or data arguments.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}
	
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Reset counterpart of TickAgent, reached from the ResetN methods. For each id the first
		// present handler is used: full delegate, short delegate, property setter, then the Reset
		// method of BABehaviourLibrary_BehaviourImpl. The delegate branches return right away.
		activeID = id;
		switch (id)
		{
			case 1:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSStartAnimation != null)
				{
					ARFSStartAnimation(sender);
					activeID = -1;
					return;
				}
				else if (ARFPStartAnimation != null)
				{
					// The property form wraps a setter, so resetting assigns BehaveResult.Success
					// to the agent's StartAnimationAction property.
					ARFPStartAnimation(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					// This branch breaks rather than returns, so control continues to
					// agent.Reset(sender) after the switch. An agent of this type therefore gets
					// both ResetStartAnimationAction and the general reset call.
					break;
				}
				break;
			}
			case 2:
			{
				// Same reset order for WalkRandomDir, called from Reset3 with an empty string and
				// 1f.
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSWalkRandomDir != null)
				{
					ARFSWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				else if (ARFPWalkRandomDir != null)
				{
					ARFPWalkRandomDir(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
					break;
				}
				break;
			}
			case 3:
			{
				// Same reset order for Wait, called from Reset7 with an empty string and 1f.
				if (ARFWait != null)
				{
					ARFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSWait != null)
				{
					ARFSWait(sender);
					activeID = -1;
					return;
				}
				else if (ARFPWait != null)
				{
					ARFPWait(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
					break;
				}
				break;
			}
			case 4:
			{
				// Same reset order for Stop, called from Reset4 with 0f.
				if (ARFStop != null)
				{
					ARFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSStop != null)
				{
					ARFSStop(sender);
					activeID = -1;
					return;
				}
				else if (ARFPStop != null)
				{
					ARFPStop(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
					break;
				}
				break;
			}
			case 5:
			{
				// Same reset order for RandomRotate, called from Reset11 with 0f.
				if (ARFRandomRotate != null)
				{
					ARFRandomRotate(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSRandomRotate != null)
				{
					ARFSRandomRotate(sender);
					activeID = -1;
					return;
				}
				else if (ARFPRandomRotate != null)
				{
					ARFPRandomRotate(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
					break;
				}
				break;
			}
			case 15:
			{
				// Reset of the Duration decorator, called from Reset2 with 1.5f and from Reset10
				// with 1f.
				if (DRFDuration != null)
				{
					DRFDuration(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (DRFSDuration != null)
				{
					DRFSDuration(sender);
					activeID = -1;
					return;
				}
				else if (DRFPDuration != null)
				{
					DRFPDuration(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDurationDecorator(sender, stringParameter, floatParameter, agent, data);
					break;
				}
				break;
			}
		}
        
		// Reached for unknown ids, for known ids with no reset handler, and after every
		// BABehaviourLibrary_BehaviourImpl branch above.
		agent.Reset(sender);
		activeID = -1;
	}

	/// <summary>
	/// Stores a full-signature init delegate for the id. A non-null value clears the short init
	/// delegate of the same id, so only one init form is set at a time. Passing null clears only
	/// this slot and leaves any short delegate in place.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 1:
			{
				AIFStartAnimation = init;
				if (init != null) { AIFSStartAnimation = null; }
				break;
			}
			case 2:
			{
				AIFWalkRandomDir = init;
				if (init != null) { AIFSWalkRandomDir = null; }
				break;
			}
			case 3:
			{
				AIFWait = init;
				if (init != null) { AIFSWait = null; }
				break;
			}
			case 4:
			{
				AIFStop = init;
				if (init != null) { AIFSStop = null; }
				break;
			}
			case 5:
			{
				AIFRandomRotate = init;
				if (init != null) { AIFSRandomRotate = null; }
				break;
			}
			case 15:
			{
				DIFDuration = init;
				if (init != null) { DIFSDuration = null; }
				break;
			}
			default:
			{
				// Ids other than 1 to 5 and 15 are logged and ignored. The message includes the
				// IsAction and IsDecorator results for the id, to show which kind of node the
				// registration was aimed at.
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			}
		}
	}
	
	/// <summary>
	/// Tick slots have three forms, so a non-null full delegate clears both the short and the
	/// property delegate of that id. For example, SetTickForward(3, d) leaves ATFWait = d, ATFSWait
	/// = null and ATFPWait = null.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 1:
			{
				ATFStartAnimation = tick;
				if (tick != null) { ATFSStartAnimation = null; }
				if (tick != null) { ATFPStartAnimation = null; }
				break;
			}
			case 2:
			{
				ATFWalkRandomDir = tick;
				if (tick != null) { ATFSWalkRandomDir = null; }
				if (tick != null) { ATFPWalkRandomDir = null; }
				break;
			}
			case 3:
			{
				ATFWait = tick;
				if (tick != null) { ATFSWait = null; }
				if (tick != null) { ATFPWait = null; }
				break;
			}
			case 4:
			{
				ATFStop = tick;
				if (tick != null) { ATFSStop = null; }
				if (tick != null) { ATFPStop = null; }
				break;
			}
			case 5:
			{
				ATFRandomRotate = tick;
				if (tick != null) { ATFSRandomRotate = null; }
				if (tick != null) { ATFPRandomRotate = null; }
				break;
			}
			case 15:
			{
				DTFDuration = tick;
				if (tick != null) { DTFSDuration = null; }
				if (tick != null) { DTFPDuration = null; }
				break;
			}
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			}
		}
	}
	
	/// <summary>
	/// Reset slots follow the same rule: a non-null full delegate replaces the short and property
	/// forms for that id.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 1:
			{
				ARFStartAnimation = reset;
				if (reset != null) { ARFSStartAnimation = null; }
				if (reset != null) { ARFPStartAnimation = null; }
				break;
			}
			case 2:
			{
				ARFWalkRandomDir = reset;
				if (reset != null) { ARFSWalkRandomDir = null; }
				if (reset != null) { ARFPWalkRandomDir = null; }
				break;
			}
			case 3:
			{
				ARFWait = reset;
				if (reset != null) { ARFSWait = null; }
				if (reset != null) { ARFPWait = null; }
				break;
			}
			case 4:
			{
				ARFStop = reset;
				if (reset != null) { ARFSStop = null; }
				if (reset != null) { ARFPStop = null; }
				break;
			}
			case 5:
			{
				ARFRandomRotate = reset;
				if (reset != null) { ARFSRandomRotate = null; }
				if (reset != null) { ARFPRandomRotate = null; }
				break;
			}
			case 15:
			{
				DRFDuration = reset;
				if (reset != null) { DRFSDuration = null; }
				if (reset != null) { DRFPDuration = null; }
				break;
			}
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			}
		}
	}
	
	/// <summary>
	/// Short init delegates, called with only the sender. TickAgent uses them only when the full
	/// init delegate for the same id is null.
	/// </summary>
	private TickForwardShort AIFSStartAnimation = null;
	private TickForwardShort AIFSWalkRandomDir = null;
	private TickForwardShort AIFSWait = null;
	private TickForwardShort AIFSStop = null;
	private TickForwardShort AIFSRandomRotate = null;
	private TickForwardShort DIFSDuration = null;
	
	/// <summary>
	/// Short-form counterpart: a non-null value clears the full init delegate. Init has no property
	/// form, so only these two forms compete.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
			case 1:
			{
				AIFSStartAnimation = init;
				if (init != null) { AIFStartAnimation = null; }
				break;
			}
			case 2:
			{
				AIFSWalkRandomDir = init;
				if (init != null) { AIFWalkRandomDir = null; }
				break;
			}
			case 3:
			{
				AIFSWait = init;
				if (init != null) { AIFWait = null; }
				break;
			}
			case 4:
			{
				AIFSStop = init;
				if (init != null) { AIFStop = null; }
				break;
			}
			case 5:
			{
				AIFSRandomRotate = init;
				if (init != null) { AIFRandomRotate = null; }
				break;
			}
			case 15:
			{
				DIFSDuration = init;
				if (init != null) { DIFDuration = null; }
				break;
			}
			default:
			{
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			}
		}
	}
	
	/// <summary>
	/// Short tick delegates, taking only the sender; TickAgent checks them second, after the full
	/// delegates.
	/// </summary>
	private TickForwardShort ATFSStartAnimation = null;
	private TickForwardShort ATFSWalkRandomDir = null;
	private TickForwardShort ATFSWait = null;
	private TickForwardShort ATFSStop = null;
	private TickForwardShort ATFSRandomRotate = null;
	private TickForwardShort DTFSDuration = null;
	
	/// <summary>
	/// Setting a non-null short tick delegate clears the full and property forms for the id, so
	/// TickAgent's order never has to choose between them.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
			case 1:
			{
				ATFSStartAnimation = tick;
				if (tick != null) { ATFStartAnimation = null; }
				if (tick != null) { ATFPStartAnimation = null; }
				break;
			}
			case 2:
			{
				ATFSWalkRandomDir = tick;
				if (tick != null) { ATFWalkRandomDir = null; }
				if (tick != null) { ATFPWalkRandomDir = null; }
				break;
			}
			case 3:
			{
				ATFSWait = tick;
				if (tick != null) { ATFWait = null; }
				if (tick != null) { ATFPWait = null; }
				break;
			}
			case 4:
			{
				ATFSStop = tick;
				if (tick != null) { ATFStop = null; }
				if (tick != null) { ATFPStop = null; }
				break;
			}
			case 5:
			{
				ATFSRandomRotate = tick;
				if (tick != null) { ATFRandomRotate = null; }
				if (tick != null) { ATFPRandomRotate = null; }
				break;
			}
			case 15:
			{
				DTFSDuration = tick;
				if (tick != null) { DTFDuration = null; }
				if (tick != null) { DTFPDuration = null; }
				break;
			}
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			}
		}
	}
	
	/// <summary>
	/// Short reset delegates, taking only the sender; ResetAgent uses them when no full reset
	/// delegate is set.
	/// </summary>
	private ResetForwardShort ARFSStartAnimation = null;
	private ResetForwardShort ARFSWalkRandomDir = null;
	private ResetForwardShort ARFSWait = null;
	private ResetForwardShort ARFSStop = null;
	private ResetForwardShort ARFSRandomRotate = null;
	private ResetForwardShort DRFSDuration = null;
	
	/// <summary>
	/// A non-null short reset delegate clears the full and property reset forms for the same id.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			case 1:
			{
				ARFSStartAnimation = reset;
				if (reset != null) { ARFStartAnimation = null; }
				if (reset != null) { ARFPStartAnimation = null; }
				break;
			}
			case 2:
			{
				ARFSWalkRandomDir = reset;
				if (reset != null) { ARFWalkRandomDir = null; }
				if (reset != null) { ARFPWalkRandomDir = null; }
				break;
			}
			case 3:
			{
				ARFSWait = reset;
				if (reset != null) { ARFWait = null; }
				if (reset != null) { ARFPWait = null; }
				break;
			}
			case 4:
			{
				ARFSStop = reset;
				if (reset != null) { ARFStop = null; }
				if (reset != null) { ARFPStop = null; }
				break;
			}
			case 5:
			{
				ARFSRandomRotate = reset;
				if (reset != null) { ARFRandomRotate = null; }
				if (reset != null) { ARFPRandomRotate = null; }
				break;
			}
			case 15:
			{
				DRFSDuration = reset;
				if (reset != null) { DRFDuration = null; }
				if (reset != null) { DRFPDuration = null; }
				break;
			}
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			}
		}
	}
	
	
	/// <summary>
	/// Property tick delegates take no arguments. ReflectForwards builds them from the getter of a
	/// BehaveResult property such as WaitAction, and TickAgent checks them third.
	/// </summary>
	private TickForwardProperty ATFPStartAnimation = null;
	private TickForwardProperty ATFPWalkRandomDir = null;
	private TickForwardProperty ATFPWait = null;
	private TickForwardProperty ATFPStop = null;
	private TickForwardProperty ATFPRandomRotate = null;
	private TickForwardProperty DTFPDuration = null;
	
	/// <summary>
	/// A non-null property tick delegate clears the full and short tick forms for the id.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
			case 1:
			{
				ATFPStartAnimation = tick;
				if (tick != null) { ATFStartAnimation = null; }
				if (tick != null) { ATFSStartAnimation = null; }
				break;
			}
			case 2:
			{
				ATFPWalkRandomDir = tick;
				if (tick != null) { ATFWalkRandomDir = null; }
				if (tick != null) { ATFSWalkRandomDir = null; }
				break;
			}
			case 3:
			{
				ATFPWait = tick;
				if (tick != null) { ATFWait = null; }
				if (tick != null) { ATFSWait = null; }
				break;
			}
			case 4:
			{
				ATFPStop = tick;
				if (tick != null) { ATFStop = null; }
				if (tick != null) { ATFSStop = null; }
				break;
			}
			case 5:
			{
				ATFPRandomRotate = tick;
				if (tick != null) { ATFRandomRotate = null; }
				if (tick != null) { ATFSRandomRotate = null; }
				break;
			}
			case 15:
			{
				DTFPDuration = tick;
				if (tick != null) { DTFDuration = null; }
				if (tick != null) { DTFSDuration = null; }
				break;
			}
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			}
		}
	}
	/// <summary>
	/// Property reset delegates wrap a property setter; ResetAgent calls them with
	/// BehaveResult.Success.
	/// </summary>
	private ResetForwardProperty ARFPStartAnimation = null;
	private ResetForwardProperty ARFPWalkRandomDir = null;
	private ResetForwardProperty ARFPWait = null;
	private ResetForwardProperty ARFPStop = null;
	private ResetForwardProperty ARFPRandomRotate = null;
	private ResetForwardProperty DRFPDuration = null;
	
	/// <summary>
	/// A non-null property reset delegate clears the full and short reset forms for the id.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			case 1:
			{
				ARFPStartAnimation = reset;
				if (reset != null) { ARFStartAnimation = null; }
				if (reset != null) { ARFSStartAnimation = null; }
				break;
			}
			case 2:
			{
				ARFPWalkRandomDir = reset;
				if (reset != null) { ARFWalkRandomDir = null; }
				if (reset != null) { ARFSWalkRandomDir = null; }
				break;
			}
			case 3:
			{
				ARFPWait = reset;
				if (reset != null) { ARFWait = null; }
				if (reset != null) { ARFSWait = null; }
				break;
			}
			case 4:
			{
				ARFPStop = reset;
				if (reset != null) { ARFStop = null; }
				if (reset != null) { ARFSStop = null; }
				break;
			}
			case 5:
			{
				ARFPRandomRotate = reset;
				if (reset != null) { ARFRandomRotate = null; }
				if (reset != null) { ARFSRandomRotate = null; }
				break;
			}
			case 15:
			{
				DRFPDuration = reset;
				if (reset != null) { DRFDuration = null; }
				if (reset != null) { DRFSDuration = null; }
				break;
			}
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			}
		}
	}
	
	/// <summary>
	/// Binds forward delegates for ids 1 to 5 and 15 by inspecting public and non-public instance
	/// members of the target's runtime type. For each node name it prefers the five-argument method
	/// (Tree, string, float, IAgent, object), then a one-argument (Tree) overload. For tick and
	/// reset only, a BehaveResult property is the last choice. Each member found becomes a delegate
	/// bound to target and is registered through the matching Set*Forward overload. Members with
	/// the wrong return type are not bound.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and leaves every slot as it was.
		if (target != null)
		{
			System.Type type = target.GetType();
			System.Reflection.MethodInfo i, t, r;
			System.Reflection.PropertyInfo p;
			// These flags record which form was found, so that the matching delegate type is built
			// later; they are cleared before each following node.
			bool shortI = false, shortT = false, shortR = false, propT = false, propR = false;
			i = type.GetMethod("InitStartAnimationAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			// The return type must match the delegate: BehaveResult for init and tick, void for
			// reset. A mismatch drops the member, so the shorter overload is tried next.
			if (i == null || i.ReturnType != typeof(BehaveResult))
			{
				i = null;
			}
			t = type.GetMethod("TickStartAnimationAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (t == null || t.ReturnType != typeof(BehaveResult))
			{
				t = null;
			}
			r = type.GetMethod("ResetStartAnimationAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (r == null || r.ReturnType != typeof(void))
			{
				r = null;
			}
			// Fallback to the overload taking only a Tree. If found, it is marked short and later
			// wrapped as TickForwardShort.
			if (i == null)
			{
				i = type.GetMethod("InitStartAnimationAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (i == null || i.ReturnType != typeof(BehaveResult))
				{
					i = null;
				}
				else
				{
					shortI = (i != null);
				}
			}
			if (t == null)
			{
				t = type.GetMethod("TickStartAnimationAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (t == null || t.ReturnType != typeof(BehaveResult))
				{
					t = null;
				}
				else
				{
					shortT = (t != null);
				}
			}
			if (r == null)
			{
				r = type.GetMethod("ResetStartAnimationAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (r == null || r.ReturnType != typeof(void))
				{
					r = null;
				}
				else
				{
					shortR = (r != null);
				}
			}
			// The property is looked up by name, with type BehaveResult and no index parameters.
			// Its getter becomes the tick handler and its setter the reset handler, each only when
			// no method was found for that role. A read-only property gives a null setter, so
			// reset stays unbound even though propR is set.
			p = type.GetProperty("StartAnimationAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, typeof(BehaveResult), new System.Type[] { }, null);
			if (p != null)
			{
				if (t == null)
				{
					t = p.GetGetMethod(true);
					propT = true;
				}
				if (r == null)
				{
					r = p.GetSetMethod(true);
					propR = true;
				}
			}
			// The delegate type follows the form found, and CreateDelegate binds target as the
			// instance. Init has no property case, so only the short and full forms are possible
			// here.
			if (i != null)
			{
				if (shortI)
				{
					SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, i));
				}
				else
				{
					SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, i));
				}
			}
			if (t != null)
			{
				if (propT)
				{
					SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, t));
				}
				else if (shortT)
				{
					SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, t));
				}
				else
				{
					SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, t));
				}
			}
			if (r != null)
			{
				if (propR)
				{
					SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, r));
				}
				else if (shortR)
				{
					SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, r));
				}
				else
				{
					SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, r));
				}
			}
			// The flags are cleared so that the choices made for id 1 do not carry over into id 2.
			shortI = false;
			shortT = false;
			shortR = false;
			propT = false;
			propR = false;
			// Same three-step lookup for the WalkRandomDir members, registered under id 2.
			i = type.GetMethod("InitWalkRandomDirAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (i == null || i.ReturnType != typeof(BehaveResult))
			{
				i = null;
			}
			t = type.GetMethod("TickWalkRandomDirAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (t == null || t.ReturnType != typeof(BehaveResult))
			{
				t = null;
			}
			r = type.GetMethod("ResetWalkRandomDirAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (r == null || r.ReturnType != typeof(void))
			{
				r = null;
			}
			if (i == null)
			{
				i = type.GetMethod("InitWalkRandomDirAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (i == null || i.ReturnType != typeof(BehaveResult))
				{
					i = null;
				}
				else
				{
					shortI = (i != null);
				}
			}
			if (t == null)
			{
				t = type.GetMethod("TickWalkRandomDirAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (t == null || t.ReturnType != typeof(BehaveResult))
				{
					t = null;
				}
				else
				{
					shortT = (t != null);
				}
			}
			if (r == null)
			{
				r = type.GetMethod("ResetWalkRandomDirAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (r == null || r.ReturnType != typeof(void))
				{
					r = null;
				}
				else
				{
					shortR = (r != null);
				}
			}
			// The property fallback for id 2 is named WalkRandomDirAction.
			p = type.GetProperty("WalkRandomDirAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, typeof(BehaveResult), new System.Type[] { }, null);
			if (p != null)
			{
				if (t == null)
				{
					t = p.GetGetMethod(true);
					propT = true;
				}
				if (r == null)
				{
					r = p.GetSetMethod(true);
					propR = true;
				}
			}
			if (i != null)
			{
				if (shortI)
				{
					SetInitForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, i));
				}
				else
				{
					SetInitForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, i));
				}
			}
			if (t != null)
			{
				if (propT)
				{
					SetTickForward(2, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, t));
				}
				else if (shortT)
				{
					SetTickForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, t));
				}
				else
				{
					SetTickForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, t));
				}
			}
			if (r != null)
			{
				if (propR)
				{
					SetResetForward(2, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, r));
				}
				else if (shortR)
				{
					SetResetForward(2, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, r));
				}
				else
				{
					SetResetForward(2, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, r));
				}
			}
			shortI = false;
			shortT = false;
			shortR = false;
			propT = false;
			propR = false;
			// Same lookup for the Wait members, registered under id 3.
			i = type.GetMethod("InitWaitAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (i == null || i.ReturnType != typeof(BehaveResult))
			{
				i = null;
			}
			t = type.GetMethod("TickWaitAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (t == null || t.ReturnType != typeof(BehaveResult))
			{
				t = null;
			}
			r = type.GetMethod("ResetWaitAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (r == null || r.ReturnType != typeof(void))
			{
				r = null;
			}
			if (i == null)
			{
				i = type.GetMethod("InitWaitAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (i == null || i.ReturnType != typeof(BehaveResult))
				{
					i = null;
				}
				else
				{
					shortI = (i != null);
				}
			}
			if (t == null)
			{
				t = type.GetMethod("TickWaitAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (t == null || t.ReturnType != typeof(BehaveResult))
				{
					t = null;
				}
				else
				{
					shortT = (t != null);
				}
			}
			if (r == null)
			{
				r = type.GetMethod("ResetWaitAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (r == null || r.ReturnType != typeof(void))
				{
					r = null;
				}
				else
				{
					shortR = (r != null);
				}
			}
			p = type.GetProperty("WaitAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, typeof(BehaveResult), new System.Type[] { }, null);
			if (p != null)
			{
				if (t == null)
				{
					t = p.GetGetMethod(true);
					propT = true;
				}
				if (r == null)
				{
					r = p.GetSetMethod(true);
					propR = true;
				}
			}
			if (i != null)
			{
				if (shortI)
				{
					SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, i));
				}
				else
				{
					SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, i));
				}
			}
			if (t != null)
			{
				if (propT)
				{
					SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, t));
				}
				else if (shortT)
				{
					SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, t));
				}
				else
				{
					SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, t));
				}
			}
			if (r != null)
			{
				if (propR)
				{
					SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, r));
				}
				else if (shortR)
				{
					SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, r));
				}
				else
				{
					SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, r));
				}
			}
			shortI = false;
			shortT = false;
			shortR = false;
			propT = false;
			propR = false;
			// Same lookup for the Stop members, registered under id 4.
			i = type.GetMethod("InitStopAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (i == null || i.ReturnType != typeof(BehaveResult))
			{
				i = null;
			}
			t = type.GetMethod("TickStopAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (t == null || t.ReturnType != typeof(BehaveResult))
			{
				t = null;
			}
			r = type.GetMethod("ResetStopAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (r == null || r.ReturnType != typeof(void))
			{
				r = null;
			}
			if (i == null)
			{
				i = type.GetMethod("InitStopAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (i == null || i.ReturnType != typeof(BehaveResult))
				{
					i = null;
				}
				else
				{
					shortI = (i != null);
				}
			}
			if (t == null)
			{
				t = type.GetMethod("TickStopAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (t == null || t.ReturnType != typeof(BehaveResult))
				{
					t = null;
				}
				else
				{
					shortT = (t != null);
				}
			}
			if (r == null)
			{
				r = type.GetMethod("ResetStopAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (r == null || r.ReturnType != typeof(void))
				{
					r = null;
				}
				else
				{
					shortR = (r != null);
				}
			}
			p = type.GetProperty("StopAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, typeof(BehaveResult), new System.Type[] { }, null);
			if (p != null)
			{
				if (t == null)
				{
					t = p.GetGetMethod(true);
					propT = true;
				}
				if (r == null)
				{
					r = p.GetSetMethod(true);
					propR = true;
				}
			}
			if (i != null)
			{
				if (shortI)
				{
					SetInitForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, i));
				}
				else
				{
					SetInitForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, i));
				}
			}
			if (t != null)
			{
				if (propT)
				{
					SetTickForward(4, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, t));
				}
				else if (shortT)
				{
					SetTickForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, t));
				}
				else
				{
					SetTickForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, t));
				}
			}
			if (r != null)
			{
				if (propR)
				{
					SetResetForward(4, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, r));
				}
				else if (shortR)
				{
					SetResetForward(4, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, r));
				}
				else
				{
					SetResetForward(4, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, r));
				}
			}
			shortI = false;
			shortT = false;
			shortR = false;
			propT = false;
			propR = false;
			// Same lookup for the RandomRotate members, registered under id 5.
			i = type.GetMethod("InitRandomRotateAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (i == null || i.ReturnType != typeof(BehaveResult))
			{
				i = null;
			}
			t = type.GetMethod("TickRandomRotateAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (t == null || t.ReturnType != typeof(BehaveResult))
			{
				t = null;
			}
			r = type.GetMethod("ResetRandomRotateAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (r == null || r.ReturnType != typeof(void))
			{
				r = null;
			}
			if (i == null)
			{
				i = type.GetMethod("InitRandomRotateAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (i == null || i.ReturnType != typeof(BehaveResult))
				{
					i = null;
				}
				else
				{
					shortI = (i != null);
				}
			}
			if (t == null)
			{
				t = type.GetMethod("TickRandomRotateAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (t == null || t.ReturnType != typeof(BehaveResult))
				{
					t = null;
				}
				else
				{
					shortT = (t != null);
				}
			}
			if (r == null)
			{
				r = type.GetMethod("ResetRandomRotateAction", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (r == null || r.ReturnType != typeof(void))
				{
					r = null;
				}
				else
				{
					shortR = (r != null);
				}
			}
			p = type.GetProperty("RandomRotateAction", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, typeof(BehaveResult), new System.Type[] { }, null);
			if (p != null)
			{
				if (t == null)
				{
					t = p.GetGetMethod(true);
					propT = true;
				}
				if (r == null)
				{
					r = p.GetSetMethod(true);
					propR = true;
				}
			}
			if (i != null)
			{
				if (shortI)
				{
					SetInitForward(5, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, i));
				}
				else
				{
					SetInitForward(5, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, i));
				}
			}
			if (t != null)
			{
				if (propT)
				{
					SetTickForward(5, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, t));
				}
				else if (shortT)
				{
					SetTickForward(5, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, t));
				}
				else
				{
					SetTickForward(5, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, t));
				}
			}
			if (r != null)
			{
				if (propR)
				{
					SetResetForward(5, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, r));
				}
				else if (shortR)
				{
					SetResetForward(5, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, r));
				}
				else
				{
					SetResetForward(5, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, r));
				}
			}
			shortI = false;
			shortT = false;
			shortR = false;
			propT = false;
			propR = false;
			// The Duration members use the Decorator suffix instead of Action, and are registered
			// under decorator id 15.
			i = type.GetMethod("InitDurationDecorator", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (i == null || i.ReturnType != typeof(BehaveResult))
			{
				i = null;
			}
			t = type.GetMethod("TickDurationDecorator", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (t == null || t.ReturnType != typeof(BehaveResult))
			{
				t = null;
			}
			r = type.GetMethod("ResetDurationDecorator", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (r == null || r.ReturnType != typeof(void))
			{
				r = null;
			}
			if (i == null)
			{
				i = type.GetMethod("InitDurationDecorator", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (i == null || i.ReturnType != typeof(BehaveResult))
				{
					i = null;
				}
				else
				{
					shortI = (i != null);
				}
			}
			if (t == null)
			{
				t = type.GetMethod("TickDurationDecorator", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (t == null || t.ReturnType != typeof(BehaveResult))
				{
					t = null;
				}
				else
				{
					shortT = (t != null);
				}
			}
			if (r == null)
			{
				r = type.GetMethod("ResetDurationDecorator", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
					null, new System.Type[] { typeof(Tree) }, null);
				if (r == null || r.ReturnType != typeof(void))
				{
					r = null;
				}
				else
				{
					shortR = (r != null);
				}
			}
			// The property fallback for the decorator is named DurationDecorator and must also be
			// of type BehaveResult.
			p = type.GetProperty("DurationDecorator", 
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, 
				null, typeof(BehaveResult), new System.Type[] { }, null);
			if (p != null)
			{
				if (t == null)
				{
					t = p.GetGetMethod(true);
					propT = true;
				}
				if (r == null)
				{
					r = p.GetSetMethod(true);
					propR = true;
				}
			}
			if (i != null)
			{
				if (shortI)
				{
					SetInitForward(15, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, i));
				}
				else
				{
					SetInitForward(15, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, i));
				}
			}
			if (t != null)
			{
				if (propT)
				{
					SetTickForward(15, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, t));
				}
				else if (shortT)
				{
					SetTickForward(15, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, t));
				}
				else
				{
					SetTickForward(15, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, t));
				}
			}
			if (r != null)
			{
				if (propR)
				{
					SetResetForward(15, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, r));
				}
				else if (shortR)
				{
					SetResetForward(15, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, r));
				}
				else
				{
					SetResetForward(15, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, r));
				}
			}
		}
	}
	
	// Node 0 Sequence: Size 3.
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Marks node 0 as ticked, so that Reset0 will do its work.
		rst0 = true;
		
		BehaveResult result;
		// idx0 maps to the direct children, nodes 1, 2 and 4. Node 3 sits under node 2 and is not
		// a direct child.
		switch (idx0)
		{
			case 0: result = Tick1(agent, sender, data); break;
			case 1: result = Tick2(agent, sender, data); break;
			case 2: result = Tick4(agent, sender, data); break;
			// An index past the last child counts as a finished sequence: it resets and reports
			// Success.
			default: Reset0(agent, sender, data); return BehaveResult.Success;
		}
		
		switch (result)
		{
			case BehaveResult.Success:
			{
				// A successful child moves the index on, but the next child waits for the next
				// Tick. For example, after node 1 succeeds, idx0 becomes 1 and Running is
				// returned, so node 2 starts on the following call.
				idx0++;
				// When the third child succeeds, idx0 reaches 3, and the sequence resets and
				// reports Success.
				if (idx0 >= 3) { Reset0(agent, sender, data); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			// Any child failure resets the whole sequence, so the next activation starts again at
			// node 1.
			case BehaveResult.Failure: Reset0(agent, sender, data); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		// Returns early when node 0 has not been ticked since its last reset.
		if (!rst0) { return; }
		idx0 = 0;
		// Every child's reset is called; each one returns early unless it was ticked.
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset4(agent, sender, data);
		rst0 = false;
	}
	
	// Node 1 Action: StartAnimation "walk".
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		
		// Action id 1 with string parameter "walk" and float 0f. init1 is true on the first tick
		// after a reset, so the agent's init handler runs once per activation of this leaf.
		BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "walk", 0f, data);
		// Records on the sender that action 1 ran last.
		sender.LastTickedAction = 1;
		// Becomes false while the action is Running, so later ticks skip the init phase. Reset1
		// sets it back to true when the action finishes.
		init1 = (result != BehaveResult.Running);
		if (result == BehaveResult.Failure)
		{
			// Both outcomes reset the leaf before reporting, which sends a reset for id 1 to the
			// agent with the same parameters.
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if (!rst1) { return; }
		init1 = true;
		// Passes the same "walk" and 0f as the tick, so reset handlers get the same arguments as
		// tick handlers.
		sender.ResetAgent(agent, 1, sender, "walk", 0f, data);
		rst1 = false;
	}
	
	// Node 2 Decorator: Duration 1.5.
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		
		// The decorator itself is ticked first, with parameter 1.5f; its result controls whether
		// node 3 runs and what node 2 reports.
		BehaveResult result = sender.TickAgent(agent, 15, init2, sender, string.Empty, 1.5f, data);
		sender.LastTickedDecorator = 15;
		switch (result)
		{
			// Decorator Success: node 3 is ticked and its final result ends node 2. While node 3
			// is still running, init2 is cleared, so the decorator is not initialised again on the
			// next tick.
			case BehaveResult.Success:
			{
				switch (Tick3(agent, sender, data))
				{
					case BehaveResult.Failure: Reset2(agent, sender, data); return BehaveResult.Failure;
					case BehaveResult.Success: Reset2(agent, sender, data); return BehaveResult.Success;
					default: init2 = false; return BehaveResult.Running;
				}
			}
			// Decorator Failure ends node 2 with Success without ticking node 3, and resets both
			// nodes. Node 0 then advances to Stop: idx0 becomes 2, and node 4 runs on the next
			// Tick.
			case BehaveResult.Failure: Reset2(agent, sender, data); return BehaveResult.Success;
			// Decorator Running: node 3 is still ticked, but node 2 reports Running whatever node
			// 3 returns. If node 3 finishes, it is reset and starts over with init on the next
			// tick, so WalkRandomDir repeats for as long as the decorator runs.
			default:
			{
				switch (Tick3(agent, sender, data))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: Reset3(agent, sender, data); break;
				}
				init2 = false;
				return BehaveResult.Running;
			}
		}
	}
	
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if (!rst2) { return; }
		init2 = true;
		// Resets the decorator handler with its 1.5f parameter, then resets child node 3.
		sender.ResetAgent(agent, 15, sender, string.Empty, 1.5f, data);
		Reset3(agent, sender, data);
		rst2 = false;
	}
	
	// Node 3 Action: WalkRandomDir.
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		
		// Action id 2 with an empty string and floatParameter 1f; it is only reached through node
		// 2.
		BehaveResult result = sender.TickAgent(agent, 2, init3, sender, string.Empty, 1f, data);
		sender.LastTickedAction = 2;
		init3 = (result != BehaveResult.Running);
		if (result == BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		if (!rst3) { return; }
		init3 = true;
		// The reset arguments match the tick call: id 2, an empty string and 1f.
		sender.ResetAgent(agent, 2, sender, string.Empty, 1f, data);
		rst3 = false;
	}
	
	// Node 4 Action: Stop.
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		
		// Action id 4 with 0f. It is reached only after node 2 has reported Success.
		BehaveResult result = sender.TickAgent(agent, 4, init4, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 4;
		init4 = (result != BehaveResult.Running);
		if (result == BehaveResult.Failure)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		if (!rst4) { return; }
		init4 = true;
		// Resets the Stop handler with the same empty string and 0f used for the tick.
		sender.ResetAgent(agent, 4, sender, string.Empty, 0f, data);
		rst4 = false;
	}
	
	// Node 5 Sequence: Size 2.
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		
		BehaveResult result;
		switch (idx5)
		{
			case 0: result = Tick6(agent, sender, data); break;
			case 1: result = Tick7(agent, sender, data); break;
			// An index past the last child counts as a finished sequence: it resets and reports
			// Success.
			default: Reset5(agent, sender, data); return BehaveResult.Success;
		}
		
		switch (result)
		{
			case BehaveResult.Success:
			{
				idx5++;
				if (idx5 >= 2) { Reset5(agent, sender, data); return BehaveResult.Success; }
				// After the first child succeeds, idx5 becomes 1 and the method calls itself, so
				// Wait starts in the same tick in which the idle animation finished. When the
				// second child succeeds, the idx5 >= 2 branch returns first, so the recursion is
				// at most one level deep.
				if (idx5 - 1 == 0) { return Tick5(agent, sender, data); }
				return BehaveResult.Running;
			}
			// A failure of either child resets node 5, so the next activation starts again with
			// the idle animation.
			case BehaveResult.Failure: Reset5(agent, sender, data); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		if (!rst5) { return; }
		idx5 = 0;
		// Both children are reset; each returns early unless it was ticked.
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		rst5 = false;
	}
	
	// Node 6 Action: StartAnimation "idle".
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		
		// Same action id 1 as node 1, but with string "idle" and with its own init6 and rst6
		// state.
		BehaveResult result = sender.TickAgent(agent, 1, init6, sender, "idle", 0f, data);
		sender.LastTickedAction = 1;
		init6 = (result != BehaveResult.Running);
		if (result == BehaveResult.Failure)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if (!rst6) { return; }
		init6 = true;
		// The reset uses the "idle" parameter, matching the tick.
		sender.ResetAgent(agent, 1, sender, "idle", 0f, data);
		rst6 = false;
	}
	
	// Node 7 Action: Wait.
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		
		// Action id 3 with an empty string and floatParameter 1f.
		BehaveResult result = sender.TickAgent(agent, 3, init7, sender, string.Empty, 1f, data);
		sender.LastTickedAction = 3;
		init7 = (result != BehaveResult.Running);
		if (result == BehaveResult.Failure)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset7(IAgent agent, Tree sender, object data)
	{
		if (!rst7) { return; }
		init7 = true;
		// The reset arguments match the tick: id 3, an empty string and 1f.
		sender.ResetAgent(agent, 3, sender, string.Empty, 1f, data);
		rst7 = false;
	}
	
	// Node 8 Sequence: Size 2.
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		
		BehaveResult result;
		switch (idx8)
		{
			case 0: result = Tick9(agent, sender, data); break;
			case 1: result = Tick10(agent, sender, data); break;
			default: Reset8(agent, sender, data); return BehaveResult.Success;
		}
		
		switch (result)
		{
			case BehaveResult.Success:
			{
				idx8++;
				if (idx8 >= 2) { Reset8(agent, sender, data); return BehaveResult.Success; }
				// Unlike node 5, node 8 waits for the next Tick before it starts node 10.
				return BehaveResult.Running;
			}
			// A child failure resets the sequence, so it restarts with the idle animation.
			case BehaveResult.Failure: Reset8(agent, sender, data); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		if (!rst8) { return; }
		idx8 = 0;
		Reset9(agent, sender, data);
		Reset10(agent, sender, data);
		rst8 = false;
	}
	
	// Node 9 Action: StartAnimation "idle".
	private BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		
		// Another StartAnimation "idle" leaf, with its own init9 and rst9 state.
		BehaveResult result = sender.TickAgent(agent, 1, init9, sender, "idle", 0f, data);
		sender.LastTickedAction = 1;
		init9 = (result != BehaveResult.Running);
		if (result == BehaveResult.Failure)
		{
			Reset9(agent, sender, data);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset9(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset9(IAgent agent, Tree sender, object data)
	{
		if (!rst9) { return; }
		init9 = true;
		// The reset uses "idle" and 0f, as the tick does.
		sender.ResetAgent(agent, 1, sender, "idle", 0f, data);
		rst9 = false;
	}
	
	// Node 10 Decorator: Duration 1.
	private BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		rst10 = true;
		
		// Same decorator pattern as node 2, with parameter 1f and child node 11 (RandomRotate).
		BehaveResult result = sender.TickAgent(agent, 15, init10, sender, string.Empty, 1f, data);
		sender.LastTickedDecorator = 15;
		switch (result)
		{
			// Decorator Success hands the outcome to node 11; while node 11 is Running, init10 is
			// cleared so the decorator is not initialised again.
			case BehaveResult.Success:
			{
				switch (Tick11(agent, sender, data))
				{
					case BehaveResult.Failure: Reset10(agent, sender, data); return BehaveResult.Failure;
					case BehaveResult.Success: Reset10(agent, sender, data); return BehaveResult.Success;
					default: init10 = false; return BehaveResult.Running;
				}
			}
			// Decorator Failure completes node 10 as Success. Node 10 is the last child of node 8,
			// so this also completes node 8 and the selector.
			case BehaveResult.Failure: Reset10(agent, sender, data); return BehaveResult.Success;
			// Decorator Running keeps node 10 Running. A finished RandomRotate is reset so it
			// starts over on the next tick.
			default:
			{
				switch (Tick11(agent, sender, data))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: Reset11(agent, sender, data); break;
				}
				init10 = false;
				return BehaveResult.Running;
			}
		}
	}
	
	private void Reset10(IAgent agent, Tree sender, object data)
	{
		if (!rst10) { return; }
		init10 = true;
		// Resets the decorator with its 1f parameter, then child node 11.
		sender.ResetAgent(agent, 15, sender, string.Empty, 1f, data);
		Reset11(agent, sender, data);
		rst10 = false;
	}
	
	// Node 11 Action: RandomRotate.
	private BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		rst11 = true;
		
		// Action id 5 with an empty string and 0f; it is only reached through node 10.
		BehaveResult result = sender.TickAgent(agent, 5, init11, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 5;
		init11 = (result != BehaveResult.Running);
		if (result == BehaveResult.Failure)
		{
			Reset11(agent, sender, data);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset11(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset11(IAgent agent, Tree sender, object data)
	{
		if (!rst11) { return; }
		init11 = true;
		// The reset arguments match the tick: id 5, an empty string and 0f.
		sender.ResetAgent(agent, 5, sender, string.Empty, 0f, data);
		rst11 = false;
	}
	
	// Node 12 Priority selector: Size 3.
	private BehaveResult Tick12(IAgent agent, Tree sender, object data)
	{
		rst12 = true;
		
		// A branch is chosen only when the selector starts fresh. While a branch returns Running,
		// init12 stays false and the same branch is ticked again without asking the agent.
		if (init12)
		{
			// The agent picks the branch; the arguments 0, 3 and 2 are passed to SelectTopPriority
			// as they are. PriorityOutput1 leads to node 5, PriorityOutput2 to node 8 and
			// PriorityOutput3 to node 0.
			switch ((BLBehaviourLibrary.PriorityType)agent.SelectTopPriority(sender, 0, 3, 2))
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput1: idx12 = 5; break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput2: idx12 = 8; break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput3: idx12 = 0; break;
				// Unknown, or any other value, fails the selector without ticking a branch. init12
				// stays true, so the next Tick asks the agent again.
				case BLBehaviourLibrary.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		// Starts as Failure, so an idx12 other than 5, 8 or 0 fails the selector.
		BehaveResult result = BehaveResult.Failure;
		switch (idx12)
		{
			case 5: result = Tick5(agent, sender, data); break;
			case 8: result = Tick8(agent, sender, data); break;
			case 0: result = Tick0(agent, sender, data); break;
			default: break;
		}
		// The chosen branch's result is final. Failure does not lead to trying another branch;
		// both Success and Failure reset node 12, so the next Tick selects again.
		switch (result)
		{
			case BehaveResult.Success: Reset12(agent, sender, data); return BehaveResult.Success;
			case BehaveResult.Failure: Reset12(agent, sender, data); return BehaveResult.Failure;
			// Running clears init12 and keeps idx12, so the same branch continues on the next
			// Tick.
			case BehaveResult.Running: init12 = false; return BehaveResult.Running;
			default: return BehaveResult.Failure;
		}
	}
	
	private void Reset12(IAgent agent, Tree sender, object data)
	{
		if (!rst12) { return; }
		init12 = true;
		// idx12 returns to 0, which is also node 0's index. Because init12 is true, the next Tick
		// selects again before idx12 is read.
		idx12 = 0;
		// All three branches are reset; each returns early unless it was ticked during this
		// activation.
		Reset5(agent, sender, data);
		Reset8(agent, sender, data);
		Reset0(agent, sender, data);
		rst12 = false;
	}
}
