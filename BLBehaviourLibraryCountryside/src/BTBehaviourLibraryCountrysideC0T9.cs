/*
 * Runs a fixed behaviour tree, named "COUNTRYSIDE.DeerWander", against a Behave agent. Tick hands
 * control to the root priority selector Tick15, which picks one of three sequences: a walk under a
 * duration decorator (Tick0), a stop, idle and rotate under a duration decorator (Tick5), or a
 * stop, a priority-chosen animation and a wait (Tick10). Every leaf and decorator goes through
 * sender.TickAgent or sender.ResetAgent with a numeric node id (1 Wait, 3 Stop, 7 StartAnimation,
 * 8 WalkRandomDir, 9 RandomRotate, 14 Duration). Those calls dispatch to delegates registered
 * through the Set*Forward overloads, which ReflectForwards fills from the agent's own members, or
 * else fall back to agent.Tick and agent.Reset. Per-node state lives in fields: idxN holds a
 * composite's current child, initN marks a node's first tick, and rstN marks a node as ticked
 * since its last reset, so each ResetN cascade does its work only once.
 */
using System;
using System.Reflection;
using Behave.Runtime;
using Resources = Behave.Runtime.Resources;
using IAgent = Behave.Runtime.IAgent;
using Random = System.Random;

public class BTBehaviourLibraryCountrysideC0T9 : Tree
{
	/// <summary>
	/// Stamped from Resources.Time at the start of each Tick call.
	/// </summary>
	float lastTickTime = 0.0f;
	/// <summary>
	/// Holds the number last written through either LastTickedAction or LastTickedDecorator. An
	/// action id and a decorator id therefore overwrite each other here, so after Tick2 it reads 14
	/// until the next leaf sets its own id.
	/// </summary>
	int lastTicked = 0;
	/// <summary>
	/// Copied from the sender at the start of Tick and set back to Unknown in Reset. ActiveContext
	/// returns it as an int.
	/// </summary>
	BLBehaviourLibraryCountryside.ContextType activeContext = BLBehaviourLibraryCountryside.ContextType.Unknown;
	/// <summary>
	/// Mirrors the init flag of the most recent TickAgent call and is exposed through TickInit.
	/// </summary>
	bool m_Init = false;
	int activeComponent = -1;
	/// <summary>
	/// Holds the node id while TickAgent or ResetAgent is dispatching. It goes back to -1 on every
	/// exit path of those two methods, including the fallback to the agent.
	/// </summary>
	int activeID = -1;
	/// <summary>
	/// Written by the LastTickedAction setter, which each leaf calls on its sender right after
	/// ticking. The sender is this tree when it runs as its own sender.
	/// </summary>
	BLBehaviourLibraryCountryside.ActionType lastTickedAction = BLBehaviourLibraryCountryside.ActionType.Unknown;
	BLBehaviourLibraryCountryside.DecoratorType lastTickedDecorator = BLBehaviourLibraryCountryside.DecoratorType.Unknown;
	//Forwards
			//Wait Action
		TickForward AIFWait;
		/// <summary>
		/// Each node type below has eight delegate slots: two init slots, three tick slots and
		/// three reset slots. The three kinds differ by signature: the full five-argument form, the
		/// single-Tree form, and the argument-less or BehaveResult-only property form. A non-null
		/// delegate passed to a Set*Forward overload clears the other slots of the same kind.
		/// TickAgent and ResetAgent try the slots in the order full, short, property.
		/// </summary>
		TickForwardShort AIFSWait;
		TickForward ATFWait;
		TickForwardShort ATFSWait;
		TickForwardProperty ATFPWait;
		ResetForward ARFWait;
		ResetForwardShort ARFSWait;
		ResetForwardProperty ARFPWait;
			//Stop Action
		TickForward AIFStop;
		TickForwardShort AIFSStop;
		TickForward ATFStop;
		TickForwardShort ATFSStop;
		TickForwardProperty ATFPStop;
		ResetForward ARFStop;
		ResetForwardShort ARFSStop;
		ResetForwardProperty ARFPStop;
			//StartAnimation Action
		TickForward AIFStartAnimation;
		TickForwardShort AIFSStartAnimation;
		TickForward ATFStartAnimation;
		TickForwardShort ATFSStartAnimation;
		TickForwardProperty ATFPStartAnimation;
		ResetForward ARFStartAnimation;
		ResetForwardShort ARFSStartAnimation;
		ResetForwardProperty ARFPStartAnimation;
			//WalkRandomDir Action
		TickForward AIFWalkRandomDir;
		TickForwardShort AIFSWalkRandomDir;
		TickForward ATFWalkRandomDir;
		TickForwardShort ATFSWalkRandomDir;
		TickForwardProperty ATFPWalkRandomDir;
		ResetForward ARFWalkRandomDir;
		ResetForwardShort ARFSWalkRandomDir;
		ResetForwardProperty ARFPWalkRandomDir;
			//RandomRotate Action
		TickForward AIFRandomRotate;
		TickForwardShort AIFSRandomRotate;
		TickForward ATFRandomRotate;
		TickForwardShort ATFSRandomRotate;
		TickForwardProperty ATFPRandomRotate;
		ResetForward ARFRandomRotate;
		ResetForwardShort ARFSRandomRotate;
		ResetForwardProperty ARFPRandomRotate;
			//Duration Decorator
		TickForward DIFDuration;
		/// <summary>
		/// Decorator id 14 uses the same eight-slot layout as the actions above. Its tick result is
		/// read by Tick2 and Tick8 to decide whether and how their child runs.
		/// </summary>
		TickForwardShort DIFSDuration;
		TickForward DTFDuration;
		TickForwardShort DTFSDuration;
		TickForwardProperty DTFPDuration;
		ResetForward DRFDuration;
		ResetForwardShort DRFSDuration;
		ResetForwardProperty DRFPDuration;

	//Helpers
	
	int idx0 = 0;
	/// <summary>
	/// rstN becomes true once node N has been ticked since its last reset. ResetN returns early
	/// while it is false, so a parent reset that cascades over a child already reset after
	/// finishing does not call ResetAgent a second time. The idxN fields (idx0, idx5, idx10, idx15,
	/// idx16) keep a composite's current child between ticks while it returns Running.
	/// </summary>
	bool rst0 = false;
	bool rst1 = false;
	bool rst2 = false;
	bool rst3 = false;
	bool rst4 = false;
	int idx5 = 0;
	bool rst5 = false;
	bool rst6 = false;
	bool rst7 = false;
	bool rst8 = false;
	bool rst9 = false;
	int idx10 = 0;
	bool rst10 = false;
	bool rst11 = false;
	bool rst12 = false;
	bool rst13 = false;
	bool rst14 = false;
	bool rst16 = false;
	bool rst17 = false;
	int idx15 = 0;
	bool rst15 = false;
	int idx16 = 0;

	/// <summary>
	/// Runs Core.Init and the base Init with the agent. When reflectAgent is true, it then looks up
	/// forwards on the agent object itself, so the agent's matching public methods and properties
	/// become the delegates that TickAgent and ResetAgent call.
	/// </summary>
	internal BTBehaviourLibraryCountrysideC0T9(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryCountrysideC0T9(IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Reports the context last copied in Tick, or Unknown after a Reset.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
	}
	
	/// <summary>
	/// Returns a constant 3.0; nothing in this class reads it.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 3.0f;
		}
	}
	
	/// <summary>
	/// Write-only. The value is cast to ActionType and the same number is stored in lastTicked; for
	/// example, Tick4 writes 3 after ticking Stop.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryCountryside.ActionType)value;
			lastTicked = (int)(lastTickedAction);
		}
	}
	/// <summary>
	/// Shares lastTicked with LastTickedAction, so whichever setter ran last determines what
	/// lastTicked holds.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryCountryside.DecoratorType)value;
			lastTicked = (int)(lastTickedDecorator);
		}
	}
	
	/// <summary>
	/// ToString returns this same text.
	/// </summary>
	public override string Name
	{
		get
		{
			return "COUNTRYSIDE.DeerWander";
		}
	}
	
	public override string ToString()
	{
		return this.Name;
	}
	
	/// <summary>
	/// True when the last TickAgent call was the first tick of its node, meaning its init flag was
	/// set.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return this.m_Init;
		}
	}
	
	public override object AssetData
	{
		get
		{
			return null;
		}
	}
	
	/// <summary>
	/// Entry point for one tree tick. It copies the sender's context, stamps the time and runs the
	/// root selector Tick15. Running leaves all node state in place so the next call resumes the
	/// same branch. A Success or Failure result triggers Reset only when this tree is its own
	/// sender; with another tree as sender, this method leaves the node state as it is.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{	
		// When the sender is this tree, this reads back its own previous value through
		// ActiveContext.
		activeContext = (BLBehaviourLibraryCountryside.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult res = Tick15(agent, sender, data);
		
		if(res != BehaveResult.Running && sender == this)
		{
				     Reset(agent, sender, data);
		}

	    return res;
	}
	
	/// <summary>
	/// initN is true when node N's next tick is its first since a reset. Leaves pass it to
	/// TickAgent so their init forward runs once per activation, decorators clear it while running,
	/// and selectors use it to decide whether to choose a branch again. Every flag starts true, and
	/// the matching ResetN sets it true again.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init13 = true;
	private bool init14 = true;
	private bool init15 = true;
	private bool init16 = true;
	private bool init17 = true;
	
	/// <summary>
	/// Runs only Core.Init. Unlike the other constructors, it calls neither Init(agent) nor
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryCountrysideC0T9()
	{
		Core.Init();
		
	}
	
	/// <summary>
	/// Clears the reported action, decorator and context, then resets the root selector. Reset15
	/// cascades into all three branches, but the rst guards let only the branch that actually ran
	/// since the last reset call ResetAgent.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibraryCountryside.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryCountryside.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryCountryside.ContextType.Unknown;	
		Reset15(agent, sender, data);
	}

	/// <summary>
	/// Dispatches one leaf or decorator tick by node id. On a first tick (init true) the init
	/// forward runs first, preferring the full form over the short one, and a Failure from it ends
	/// the call with Failure before any tick. After that, the first non-null tick forward among
	/// full, short and property is called and its result returned unchanged. Example: Tick12 calls
	/// with id 1, init true and 5f, so the Wait init forward runs and then the Wait tick forward
	/// receives the same 5f.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		m_Init = init;		
		switch(id)
		{
			case 1:
			{
				if(init)
				{
					// Only one of the two init forms runs. A Success or Running result from it is
					// ignored, and ticking goes on in the same call.
					if(AIFWait != null)
					{
						if(AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if(AIFSWait != null)
					{
						if(AIFSWait(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// If none of the three tick slots is set, the break below leads to agent.Tick with
				// the same init flag, even when an init forward has already run.
				if(ATFWait != null)
				{
					BehaveResult res = ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}

				else if(ATFSWait != null)
				{
					BehaveResult res = ATFSWait(sender);
					activeID = -1;
					return res;
				}

				else if(ATFPWait != null)
				{
					// The property form takes no arguments, so the string and float parameters are
					// not passed on.
					BehaveResult res = ATFPWait();
					activeID = -1;
					return res;
				}
				
				break;
			}
			// Stop (id 3) follows the same init-then-tick pattern as Wait.
			case 3:
			{
				if(init)
				{
					if(AIFStop != null)
					{
						if(AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if(AIFSStop != null)
					{
						if(AIFSStop(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if(ATFStop != null)
				{
					BehaveResult res = ATFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}

				else if(ATFSStop != null)
				{
					BehaveResult res = ATFSStop(sender);
					activeID = -1;
					return res;
				}

				else if(ATFPStop != null)
				{
					BehaveResult res = ATFPStop();
					activeID = -1;
					return res;
				}
				
				break;
			}
			// StartAnimation (id 7) is shared by Tick1, Tick7, Tick13, Tick14 and Tick17; only the
			// string parameter ("Walk", "Idle" and so on) tells those calls apart.
			case 7:
			{
				if(init)
				{
					if(AIFStartAnimation != null)
					{
						if(AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if(AIFSStartAnimation != null)
					{
						if(AIFSStartAnimation(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if(ATFStartAnimation != null)
				{
					BehaveResult res = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}

				else if(ATFSStartAnimation != null)
				{
					BehaveResult res = ATFSStartAnimation(sender);
					activeID = -1;
					return res;
				}

				else if(ATFPStartAnimation != null)
				{
					BehaveResult res = ATFPStartAnimation();
					activeID = -1;
					return res;
				}
				
				break;
			}
			case 8:
			{
				if(init)
				{
					if(AIFWalkRandomDir != null)
					{
						if(AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if(AIFSWalkRandomDir != null)
					{
						if(AIFSWalkRandomDir(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if(ATFWalkRandomDir != null)
				{
					BehaveResult res = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}

				else if(ATFSWalkRandomDir != null)
				{
					BehaveResult res = ATFSWalkRandomDir(sender);
					activeID = -1;
					return res;
				}

				else if(ATFPWalkRandomDir != null)
				{
					BehaveResult res = ATFPWalkRandomDir();
					activeID = -1;
					return res;
				}
				
				break;
			}
			case 9:
			{
				if(init)
				{
					if(AIFRandomRotate != null)
					{
						if(AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if(AIFSRandomRotate != null)
					{
						if(AIFSRandomRotate(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if(ATFRandomRotate != null)
				{
					BehaveResult res = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}

				else if(ATFSRandomRotate != null)
				{
					BehaveResult res = ATFSRandomRotate(sender);
					activeID = -1;
					return res;
				}

				else if(ATFPRandomRotate != null)
				{
					BehaveResult res = ATFPRandomRotate();
					activeID = -1;
					return res;
				}
				
				break;
			}
			// Decorator id 14 follows the same dispatch pattern; its caller treats the returned
			// value as the decorator's own state rather than a leaf result.
			case 14:
			{
				if(init)
				{
					if(DIFDuration != null)
					{
						if(DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if(DIFSDuration != null)
					{
						if(DIFSDuration(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if(DTFDuration != null)
				{
					BehaveResult res = DTFDuration(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}

				else if(DTFSDuration != null)
				{
					BehaveResult res = DTFSDuration(sender);
					activeID = -1;
					return res;
				}

				else if(DTFPDuration != null)
				{
					BehaveResult res = DTFPDuration();
					activeID = -1;
					return res;
				}
				
				break;
			}
		}
			
		// Fallback for ids outside 1, 3, 7, 8, 9 and 14 and for nodes with no tick forward.
		// agent.Tick receives only the sender and the init flag, so parameters such as "Walk" or
		// 1.5f do not reach it.
		BehaveResult res1 = agent.Tick(sender, init);
		activeID = -1;
		return res1;
	}
		
	/// <summary>
	/// Mirror of TickAgent for resets, with no init step. It calls the first non-null reset forward
	/// among full, short and property for the id; otherwise it calls agent.Reset(sender).
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch(id)
		{
			case 1:
			{
				if(ARFWait != null)
				{
					ARFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}

				else if(ARFSWait != null)
				{
					ARFSWait(sender);
					activeID = -1;
					return;
				}

				else if(ARFPWait != null)
				{
					// The property reset form is a setter, so a reset writes BehaveResult.Success
					// to it.
					ARFPWait(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;
			}
			case 3:
			{
				if(ARFStop != null)
				{
					ARFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}

				else if(ARFSStop != null)
				{
					ARFSStop(sender);
					activeID = -1;
					return;
				}

				else if(ARFPStop != null)
				{
					ARFPStop(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;
			}
			case 7:
			{
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}

				else if(ARFSStartAnimation != null)
				{
					ARFSStartAnimation(sender);
					activeID = -1;
					return;
				}

				else if(ARFPStartAnimation != null)
				{
					ARFPStartAnimation(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;
			}
			case 8:
			{
				if(ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}

				else if(ARFSWalkRandomDir != null)
				{
					ARFSWalkRandomDir(sender);
					activeID = -1;
					return;
				}

				else if(ARFPWalkRandomDir != null)
				{
					ARFPWalkRandomDir(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;
			}
			case 9:
			{
				if(ARFRandomRotate != null)
				{
					ARFRandomRotate(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}

				else if(ARFSRandomRotate != null)
				{
					ARFSRandomRotate(sender);
					activeID = -1;
					return;
				}

				else if(ARFPRandomRotate != null)
				{
					ARFPRandomRotate(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;
			}
			case 14:
			{
				if(DRFDuration != null)
				{
					DRFDuration(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}

				else if(DRFSDuration != null)
				{
					DRFSDuration(sender);
					activeID = -1;
					return;
				}

				else if(DRFPDuration != null)
				{
					DRFPDuration(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;
			}
		}

		// Reached for unknown ids and for nodes with no reset forward set; only the sender is
		// passed to the agent.
		agent.Reset(sender);
		activeID = -1;
	}
	
    /// <summary>
    /// Stores a full-signature init delegate for a node id. A non-null value clears the short init
    /// slot, so TickAgent can never see both; passing null clears only this slot and leaves the
    /// short one untouched. For an id outside the six handled, nothing is stored and the error is
    /// logged together with the IsAction and IsDecorator answers for that id.
    /// </summary>
    public override void SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 1:
			{
				AIFWait = init;
				if(init != null)
				{
					AIFSWait = null;
				}
				break;
			}
			case 3:
			{
				AIFStop = init;
				if(init != null)
				{
					AIFSStop = null;
				}
				break;
			}
			case 7:
			{
				AIFStartAnimation = init;
				if(init != null)
				{
					AIFSStartAnimation = null;
				}
				break;
			}
			case 8:
			{
				AIFWalkRandomDir = init;
				if(init != null)
				{
					AIFSWalkRandomDir = null;
				}
				break;
			}
			case 9:
			{
				AIFRandomRotate = init;
				if(init != null)
				{
					AIFSRandomRotate = null;
				}
				break;
			}
			case 14:
			{
				DIFDuration = init;
				if(init != null)
				{
					DIFSDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
			}
		}
	}

    /// <summary>
    /// Stores a full-signature tick delegate. A non-null value clears both the short and the
    /// property tick slots for that node.
    /// </summary>
    public override void SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 1:
			{
				ATFWait = tick;
				if(tick != null)
				{
					ATFSWait = null;
				}
				// The two separate null checks together mean a non-null tick leaves exactly one
				// tick slot set for the node.
				if(tick != null)
				{
					ATFPWait = null;
				}
				break;
			}
			case 3:
			{
				ATFStop = tick;
				if(tick != null)
				{
					ATFSStop = null;
				}
				if(tick != null)
				{
					ATFPStop = null;
				}
				break;
			}
			case 7:
			{
				ATFStartAnimation = tick;
				if(tick != null)
				{
					ATFSStartAnimation = null;
				}
				if(tick != null)
				{
					ATFPStartAnimation = null;
				}
				break;
			}
			case 8:
			{
				ATFWalkRandomDir = tick;
				if(tick != null)
				{
					ATFSWalkRandomDir = null;
				}
				if(tick != null)
				{
					ATFPWalkRandomDir = null;
				}
				break;
			}
			case 9:
			{
				ATFRandomRotate = tick;
				if(tick != null)
				{
					ATFSRandomRotate = null;
				}
				if(tick != null)
				{
					ATFPRandomRotate = null;
				}
				break;
			}
			case 14:
			{
				DTFDuration = tick;
				if(tick != null)
				{
					DTFSDuration = null;
				}
				if(tick != null)
				{
					DTFPDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
			}
		}
	}

    /// <summary>
    /// Stores a full-signature reset delegate. A non-null value clears the short and property reset
    /// slots for that node.
    /// </summary>
    public override void SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 1:
			{
				ARFWait = reset;
				if(reset != null)
				{
					ARFSWait = null;
				}
				if(reset != null)
				{
					ARFPWait = null;
				}
				break;
			}
			case 3:
			{
				ARFStop = reset;
				if(reset != null)
				{
					ARFSStop = null;
				}
				if(reset != null)
				{
					ARFPStop = null;
				}
				break;
			}
			case 7:
			{
				ARFStartAnimation = reset;
				if(reset != null)
				{
					ARFSStartAnimation = null;
				}
				if(reset != null)
				{
					ARFPStartAnimation = null;
				}
				break;
			}
			case 8:
			{
				ARFWalkRandomDir = reset;
				if(reset != null)
				{
					ARFSWalkRandomDir = null;
				}
				if(reset != null)
				{
					ARFPWalkRandomDir = null;
				}
				break;
			}
			case 9:
			{
				ARFRandomRotate = reset;
				if(reset != null)
				{
					ARFSRandomRotate = null;
				}
				if(reset != null)
				{
					ARFPRandomRotate = null;
				}
				break;
			}
			case 14:
			{
				DRFDuration = reset;
				if(reset != null)
				{
					DRFSDuration = null;
				}
				if(reset != null)
				{
					DRFPDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
			}
		}
	}

    /// <summary>
    /// Stores a single-Tree init delegate and, when it is non-null, clears the full init slot. Init
    /// has no property form, so only two slots are involved.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
	{
		switch(id)
		{
			case 1:
			{
				AIFSWait = init;
				if(init != null)
				{
					AIFWait = null;
				}
				break;
			}
			case 3:
			{
				AIFSStop = init;
				if(init != null)
				{
					AIFStop = null;
				}
				break;
			}
			case 7:
			{
				AIFSStartAnimation = init;
				if(init != null)
				{
					AIFStartAnimation = null;
				}
				break;
			}
			case 8:
			{
				AIFSWalkRandomDir = init;
				if(init != null)
				{
					AIFWalkRandomDir = null;
				}
				break;
			}
			case 9:
			{
				AIFSRandomRotate = init;
				if(init != null)
				{
					AIFRandomRotate = null;
				}
				break;
			}
			case 14:
			{
				DIFSDuration = init;
				if(init != null)
				{
					DIFDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
			}
		}
	}

    /// <summary>
    /// Stores a single-Tree tick delegate and, when it is non-null, clears the full and property
    /// tick slots.
    /// </summary>
    public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch(id)
		{
			case 1:
			{
				ATFSWait = tick;
				if(tick != null)
				{
					ATFWait = null;
				}
				if(tick != null)
				{
					ATFPWait = null;
				}
				break;
			}
			case 3:
			{
				ATFSStop = tick;
				if(tick != null)
				{
					ATFStop = null;
				}
				if(tick != null)
				{
					ATFPStop = null;
				}
				break;
			}
			case 7:
			{
				ATFSStartAnimation = tick;
				if(tick != null)
				{
					ATFStartAnimation = null;
				}
				if(tick != null)
				{
					ATFPStartAnimation = null;
				}
				break;
			}
			case 8:
			{
				ATFSWalkRandomDir = tick;
				if(tick != null)
				{
					ATFWalkRandomDir = null;
				}
				if(tick != null)
				{
					ATFPWalkRandomDir = null;
				}
				break;
			}
			case 9:
			{
				ATFSRandomRotate = tick;
				if(tick != null)
				{
					ATFRandomRotate = null;
				}
				if(tick != null)
				{
					ATFPRandomRotate = null;
				}
				break;
			}
			case 14:
			{
				DTFSDuration = tick;
				if(tick != null)
				{
					DTFDuration = null;
				}
				if(tick != null)
				{
					DTFPDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
			}
		}
	}

    /// <summary>
    /// Stores a single-Tree reset delegate and, when it is non-null, clears the full and property
    /// reset slots.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch(id)
		{
			case 1:
			{
				ARFSWait = reset;
				if(reset != null)
				{
					ARFWait = null;
				}
				if(reset != null)
				{
					ARFPWait = null;
				}
				break;
			}
			case 3:
			{
				ARFSStop = reset;
				if(reset != null)
				{
					ARFStop = null;
				}
				if(reset != null)
				{
					ARFPStop = null;
				}
				break;
			}
			case 7:
			{
				ARFSStartAnimation = reset;
				if(reset != null)
				{
					ARFStartAnimation = null;
				}
				if(reset != null)
				{
					ARFPStartAnimation = null;
				}
				break;
			}
			case 8:
			{
				ARFSWalkRandomDir = reset;
				if(reset != null)
				{
					ARFWalkRandomDir = null;
				}
				if(reset != null)
				{
					ARFPWalkRandomDir = null;
				}
				break;
			}
			case 9:
			{
				ARFSRandomRotate = reset;
				if(reset != null)
				{
					ARFRandomRotate = null;
				}
				if(reset != null)
				{
					ARFPRandomRotate = null;
				}
				break;
			}
			case 14:
			{
				DRFSDuration = reset;
				if(reset != null)
				{
					DRFDuration = null;
				}
				if(reset != null)
				{
					DRFPDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
			}
		}
	}

    /// <summary>
    /// Stores a property-getter tick delegate, which TickAgent calls with no arguments. A non-null
    /// value clears the full and short tick slots.
    /// </summary>
    public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch(id)
		{
			case 1:
			{
				ATFPWait = tick;
				if(tick != null)
				{
					ATFWait = null;
				}
				if(tick != null)
				{
					ATFSWait = null;
				}
				break;
			}
			case 3:
			{
				ATFPStop = tick;
				if(tick != null)
				{
					ATFStop = null;
				}
				if(tick != null)
				{
					ATFSStop = null;
				}
				break;
			}
			case 7:
			{
				ATFPStartAnimation = tick;
				if(tick != null)
				{
					ATFStartAnimation = null;
				}
				if(tick != null)
				{
					ATFSStartAnimation = null;
				}
				break;
			}
			case 8:
			{
				ATFPWalkRandomDir = tick;
				if(tick != null)
				{
					ATFWalkRandomDir = null;
				}
				if(tick != null)
				{
					ATFSWalkRandomDir = null;
				}
				break;
			}
			case 9:
			{
				ATFPRandomRotate = tick;
				if(tick != null)
				{
					ATFRandomRotate = null;
				}
				if(tick != null)
				{
					ATFSRandomRotate = null;
				}
				break;
			}
			case 14:
			{
				DTFPDuration = tick;
				if(tick != null)
				{
					DTFDuration = null;
				}
				if(tick != null)
				{
					DTFSDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
			}
		}
	}

    /// <summary>
    /// Stores a property-setter reset delegate, which ResetAgent calls with BehaveResult.Success. A
    /// non-null value clears the full and short reset slots.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch(id)
		{
			case 1:
			{
				ARFPWait = reset;
				if(reset != null)
				{
					ARFWait = null;
				}
				if(reset != null)
				{
					ARFSWait = null;
				}
				break;
			}
			case 3:
			{
				ARFPStop = reset;
				if(reset != null)
				{
					ARFStop = null;
				}
				if(reset != null)
				{
					ARFSStop = null;
				}
				break;
			}
			case 7:
			{
				ARFPStartAnimation = reset;
				if(reset != null)
				{
					ARFStartAnimation = null;
				}
				if(reset != null)
				{
					ARFSStartAnimation = null;
				}
				break;
			}
			case 8:
			{
				ARFPWalkRandomDir = reset;
				if(reset != null)
				{
					ARFWalkRandomDir = null;
				}
				if(reset != null)
				{
					ARFSWalkRandomDir = null;
				}
				break;
			}
			case 9:
			{
				ARFPRandomRotate = reset;
				if(reset != null)
				{
					ARFRandomRotate = null;
				}
				if(reset != null)
				{
					ARFSRandomRotate = null;
				}
				break;
			}
			case 14:
			{
				DRFPDuration = reset;
				if(reset != null)
				{
					DRFDuration = null;
				}
				if(reset != null)
				{
					DRFSDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
			}
		}
	}

	/// <summary>
	/// Looks up forwards on the target's runtime type, one node at a time, by the names
	/// Init&lt;X&gt;, Tick&lt;X&gt; and Reset&lt;X&gt;. X is WaitAction, StopAction,
	/// StartAnimationAction, WalkRandomDirAction or RandomRotateAction for the actions, and
	/// DurationDecorator for the decorator. Each kind is searched first with the parameters (Tree,
	/// string, float, IAgent, object), then with a single Tree parameter; tick and reset may also
	/// come from a BehaveResult property's getter and setter. Found members are wrapped with
	/// Delegate.CreateDelegate and passed to the matching Set*Forward overload. A null target
	/// registers nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target == null)
		{
			return;
		}
		
		// Only public instance members are searched, so static or non-public methods on the target
		// are never bound.
		Type type = target.GetType();
		MethodInfo init, tick, reset;
		PropertyInfo prop;
		// A ByRef flag means the single-Tree overload matched, which selects the short delegate
		// type. A Prop flag means the property supplied the accessor. All five start false for
		// each node.
		bool initByRef=false, tickByRef=false, resetByRef=false, tickProp=false, resetProp=false;
		// The lookup matches the name together with the listed parameter types. A method with the
		// right name and parameters but another return type is dropped on the next line.
		init = type.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		// Init and tick must return BehaveResult to fit their delegates; anything else is set to
		// null so the single-Tree form is tried next.
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		tick = type.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		reset = type.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		// Reset must return void to fit the reset delegates.
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		// The single-Tree form is tried only when the full form is missing or has the wrong return
		// type, so a target with both overloads gets the full one.
		if(init == null)
		{
		init = type.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		// initByRef is true only when the single-Tree overload matched and passed the return-type
		// check.
		initByRef = (init != null);
		}
		if(tick == null)
		{
		tick = type.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		tickByRef = (tick != null);
		}
		if(reset == null)
		{
		reset = type.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		resetByRef = (reset != null);
		}
		// Asks for a public instance property named WaitAction of type BehaveResult that takes no
		// index parameters.
		prop = type.GetProperty("WaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
		if(prop != null)
		{
			// The property fills only what the methods did not, so methods always win. Example: a
			// target with TickWaitAction(Tree) and a WaitAction property but no ResetWaitAction
			// ticks through the method and resets through the property setter.
			if(tick == null)
			{
			tick = prop.GetGetMethod();
			tickProp = true;
			}
			if(reset == null)
			{
			// GetSetMethod returns null when the property has no public setter. In that case reset
			// stays null and no reset is registered, even though resetProp is set.
			reset = prop.GetSetMethod();
			resetProp = true;
			}
		}
		// Init has no property form, so only initByRef chooses the delegate type.
		if(init != null)
		{
		if(initByRef == true)
		{
		// CreateDelegate binds the target as the instance and throws if the method's signature
		// does not fit the requested delegate type.
		SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
		}
		else
		{
		SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
		}
		}
		if(tick != null)
		{
		// The Prop flag is checked first because it is only set when both method lookups failed.
		if(tickProp == true)
		{
		SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
		}
		else if(tickByRef == true)
		{
		SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
		}
		else
		{
		SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
		}
		}
		if(reset != null)
		{
		if(resetProp == true)
		{
		SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
		}
		else if(resetByRef == true)
		{
		SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
		}
		else
		{
		SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
		}
		}
		// Clearing the locals and flags keeps one node's result from leaking into the next lookup.
		// Without this, a tickProp left true from WaitAction would wrap a full TickStopAction
		// method as a TickForwardProperty, and CreateDelegate would throw.
		init = null;
		tick = null;
		reset = null;
		initByRef=false;
		tickByRef=false;
		resetByRef=false;
		tickProp=false;
		resetProp=false;
		// Same three-step lookup for StopAction, registered under id 3.
		init = type.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		tick = type.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		reset = type.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		if(init == null)
		{
		init = type.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		initByRef = (init != null);
		}
		if(tick == null)
		{
		tick = type.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		tickByRef = (tick != null);
		}
		if(reset == null)
		{
		reset = type.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		resetByRef = (reset != null);
		}
		prop = type.GetProperty("StopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
		if(prop != null)
		{
			if(tick == null)
			{
			tick = prop.GetGetMethod();
			tickProp = true;
			}
			if(reset == null)
			{
			reset = prop.GetSetMethod();
			resetProp = true;
			}
		}
		if(init != null)
		{
		if(initByRef == true)
		{
		SetInitForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
		}
		else
		{
		SetInitForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
		}
		}
		if(tick != null)
		{
		if(tickProp == true)
		{
		SetTickForward(3, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
		}
		else if(tickByRef == true)
		{
		SetTickForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
		}
		else
		{
		SetTickForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
		}
		}
		if(reset != null)
		{
		if(resetProp == true)
		{
		SetResetForward(3, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
		}
		else if(resetByRef == true)
		{
		SetResetForward(3, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
		}
		else
		{
		SetResetForward(3, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
		}
		}
		init = null;
		tick = null;
		reset = null;
		initByRef=false;
		tickByRef=false;
		resetByRef=false;
		tickProp=false;
		resetProp=false;
		// Same lookup for StartAnimationAction, registered under id 7.
		init = type.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		tick = type.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		reset = type.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		if(init == null)
		{
		init = type.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		initByRef = (init != null);
		}
		if(tick == null)
		{
		tick = type.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		tickByRef = (tick != null);
		}
		if(reset == null)
		{
		reset = type.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		resetByRef = (reset != null);
		}
		prop = type.GetProperty("StartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
		if(prop != null)
		{
			if(tick == null)
			{
			tick = prop.GetGetMethod();
			tickProp = true;
			}
			if(reset == null)
			{
			reset = prop.GetSetMethod();
			resetProp = true;
			}
		}
		if(init != null)
		{
		if(initByRef == true)
		{
		SetInitForward(7, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
		}
		else
		{
		SetInitForward(7, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
		}
		}
		if(tick != null)
		{
		if(tickProp == true)
		{
		SetTickForward(7, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
		}
		else if(tickByRef == true)
		{
		SetTickForward(7, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
		}
		else
		{
		SetTickForward(7, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
		}
		}
		if(reset != null)
		{
		if(resetProp == true)
		{
		SetResetForward(7, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
		}
		else if(resetByRef == true)
		{
		SetResetForward(7, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
		}
		else
		{
		SetResetForward(7, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
		}
		}
		init = null;
		tick = null;
		reset = null;
		initByRef=false;
		tickByRef=false;
		resetByRef=false;
		tickProp=false;
		resetProp=false;
		// Same lookup for WalkRandomDirAction, registered under id 8.
		init = type.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		tick = type.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		reset = type.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		if(init == null)
		{
		init = type.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		initByRef = (init != null);
		}
		if(tick == null)
		{
		tick = type.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		tickByRef = (tick != null);
		}
		if(reset == null)
		{
		reset = type.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		resetByRef = (reset != null);
		}
		prop = type.GetProperty("WalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
		if(prop != null)
		{
			if(tick == null)
			{
			tick = prop.GetGetMethod();
			tickProp = true;
			}
			if(reset == null)
			{
			reset = prop.GetSetMethod();
			resetProp = true;
			}
		}
		if(init != null)
		{
		if(initByRef == true)
		{
		SetInitForward(8, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
		}
		else
		{
		SetInitForward(8, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
		}
		}
		if(tick != null)
		{
		if(tickProp == true)
		{
		SetTickForward(8, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
		}
		else if(tickByRef == true)
		{
		SetTickForward(8, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
		}
		else
		{
		SetTickForward(8, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
		}
		}
		if(reset != null)
		{
		if(resetProp == true)
		{
		SetResetForward(8, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
		}
		else if(resetByRef == true)
		{
		SetResetForward(8, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
		}
		else
		{
		SetResetForward(8, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
		}
		}
		init = null;
		tick = null;
		reset = null;
		initByRef=false;
		tickByRef=false;
		resetByRef=false;
		tickProp=false;
		resetProp=false;
		// Same lookup for RandomRotateAction, registered under id 9.
		init = type.GetMethod("InitRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		tick = type.GetMethod("TickRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		reset = type.GetMethod("ResetRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		if(init == null)
		{
		init = type.GetMethod("InitRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		initByRef = (init != null);
		}
		if(tick == null)
		{
		tick = type.GetMethod("TickRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		tickByRef = (tick != null);
		}
		if(reset == null)
		{
		reset = type.GetMethod("ResetRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		resetByRef = (reset != null);
		}
		prop = type.GetProperty("RandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
		if(prop != null)
		{
			if(tick == null)
			{
			tick = prop.GetGetMethod();
			tickProp = true;
			}
			if(reset == null)
			{
			reset = prop.GetSetMethod();
			resetProp = true;
			}
		}
		if(init != null)
		{
		if(initByRef == true)
		{
		SetInitForward(9, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
		}
		else
		{
		SetInitForward(9, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
		}
		}
		if(tick != null)
		{
		if(tickProp == true)
		{
		SetTickForward(9, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
		}
		else if(tickByRef == true)
		{
		SetTickForward(9, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
		}
		else
		{
		SetTickForward(9, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
		}
		}
		if(reset != null)
		{
		if(resetProp == true)
		{
		SetResetForward(9, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
		}
		else if(resetByRef == true)
		{
		SetResetForward(9, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
		}
		else
		{
		SetResetForward(9, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
		}
		}
		init = null;
		tick = null;
		reset = null;
		initByRef=false;
		tickByRef=false;
		resetByRef=false;
		tickProp=false;
		resetProp=false;
		// The decorator's names end in Decorator rather than Action; its forwards are registered
		// under id 14.
		init = type.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		tick = type.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		reset = type.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		if(init == null)
		{
		init = type.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(init != null && init.ReturnType != typeof(BehaveResult))
		{
			init = null;
		}
		initByRef = (init != null);
		}
		if(tick == null)
		{
		tick = type.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(tick != null && tick.ReturnType != typeof(BehaveResult))
		{
			tick = null;
		}
		tickByRef = (tick != null);
		}
		if(reset == null)
		{
		reset = type.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
		if(reset != null && reset.ReturnType != typeof(void))
		{
			reset = null;
		}
		resetByRef = (reset != null);
		}
		// The property fallback here is named DurationDecorator.
		prop = type.GetProperty("DurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
		if(prop != null)
		{
			if(tick == null)
			{
			tick = prop.GetGetMethod();
			tickProp = true;
			}
			if(reset == null)
			{
			reset = prop.GetSetMethod();
			resetProp = true;
			}
		}
		if(init != null)
		{
		if(initByRef == true)
		{
		SetInitForward(14, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
		}
		else
		{
		SetInitForward(14, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
		}
		}
		if(tick != null)
		{
		if(tickProp == true)
		{
		SetTickForward(14, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
		}
		else if(tickByRef == true)
		{
		SetTickForward(14, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
		}
		else
		{
		SetTickForward(14, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
		}
		}
		if(reset != null)
		{
		if(resetProp == true)
		{
		SetResetForward(14, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
		}
		else if(resetByRef == true)
		{
		SetResetForward(14, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
		}
		else
		{
		SetResetForward(14, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
		}
		}
	}
	/// <summary>
	/// Sequence over Tick1 (id 7 with "Walk"), Tick2 (decorator 14 over WalkRandomDir) and Tick4
	/// (id 3). A child's Success advances idx0 but returns Running, so the next child starts on the
	/// following tree tick. For instance, tick A: Tick1 succeeds, idx0 goes 0→1, Running; later
	/// Tick2 succeeds, idx0 goes 1→2; when Tick4 succeeds, idx0 reaches 3 and the sequence resets
	/// and reports Success. A Failure from any child resets the whole sequence and reports Failure.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Marks the sequence so Reset0 will run its cascade.
		rst0 = true;
		switch(idx0)
		{
			case 0:
			{
				var result = Tick1(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						idx0++;
						// Reaching 3 means all three children succeeded; Reset0 rewinds idx0 to 0
						// before Success is reported.
						if(idx0 >= 3)
						{
							Reset0(agent, sender, data);
							return BehaveResult.Success;
						}
						// * Trigger - Leaf child fall-through
						return BehaveResult.Running;
					}
					case BehaveResult.Failure:
					{
						Reset0(agent, sender, data);
						return BehaveResult.Failure;
					}
					// Running, or any other value, keeps idx0 unchanged, so the same child is
					// ticked on the next call.
					default:
					{
						return BehaveResult.Running;
					}
				}
				break;
			}
			case 1:
			{
				var result = Tick2(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						idx0++;
						if(idx0 >= 3)
						{
							Reset0(agent, sender, data);
							return BehaveResult.Success;
						}
						// * Trigger - Leaf child fall-through
						return BehaveResult.Running;
					}
					case BehaveResult.Failure:
					{
						Reset0(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						return BehaveResult.Running;
					}
				}
				break;
			}
			case 2:
			{
				var result = Tick4(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						idx0++;
						if(idx0 >= 3)
						{
							Reset0(agent, sender, data);
							return BehaveResult.Success;
						}
						// * Trigger - Leaf child fall-through
						return BehaveResult.Running;
					}
					case BehaveResult.Failure:
					{
						Reset0(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						return BehaveResult.Running;
					}
				}
				break;
			}
			
		}
		
		// Reached only when idx0 holds none of 0, 1 or 2, because every case above returns; that
		// state counts as a finished sequence.
		Reset0(agent, sender, data);
		return BehaveResult.Success;
	}
	/// <summary>
	/// Rewinds idx0 and resets all three children. Each child's rst guard skips those that have no
	/// pending state.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		if(rst0 == false)
		{
			return;
		}
		idx0 = 0;
		rst0 = false;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset4(agent, sender, data);
	}
	/// <summary>
	/// Leaf for action 7 with "Walk" and 0f. init1 goes to TickAgent as the first-tick flag and
	/// becomes false only while the action keeps running, so the init forward fires again after any
	/// finish.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		var tickResult = sender.TickAgent(agent, 7, init1, sender, "Walk", 0f, data);
		sender.LastTickedAction = 7;
		// Example: the first tick returns Running, so init1 becomes false. A later tick returns
		// Success, so init1 becomes true again and Reset1 calls ResetAgent for id 7.
		init1 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	/// <summary>
	/// Re-arms init1 and asks the sender to reset action 7 with the same "Walk" and 0f that were
	/// used to tick it.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if(rst1 == false)
		{
			return;
		}
		init1 = true;
		rst1 = false;
		sender.ResetAgent(agent, 7, sender, "Walk", 0f, data);
	}
	/// <summary>
	/// Duration decorator (id 14, 1.5f) wrapping Tick3. When the decorator reports Success, the
	/// child is ticked in the same call and its Success or Failure becomes this node's result. When
	/// the decorator reports Failure, the node ends with Success, so Tick0 moves on to Stop. Any
	/// other decorator result keeps the node running and ticks the child, restarting the child
	/// whenever it finishes.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		var tickResult = sender.TickAgent(agent, 14, init2, sender, "", 1.5f, data);
		sender.LastTickedDecorator = 14;
		switch(tickResult)
		{
			case BehaveResult.Success:
			{
				var nestedResult = Tick3(agent, sender, data);
				switch(nestedResult)
				{
					case BehaveResult.Success:
					{
						Reset2(agent, sender, data);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset2(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						// * Trigger - Leaf decorator
						init2 = false;
						return BehaveResult.Running;
					}
				}
				break;
			}
			// The decorator's Failure is reported to the parent sequence as Success, after Reset2
			// has reset both the decorator and WalkRandomDir.
			case BehaveResult.Failure:
			{
				Reset2(agent, sender, data);
				return BehaveResult.Success;
			}
			// While the decorator runs, a finished child gets only Reset3, so WalkRandomDir
			// re-initialises and runs again on the next tick. The decorator keeps its own state,
			// and init2 stays false.
			default:
			{
				var nestedResult = Tick3(agent, sender, data);
				switch(nestedResult)
				{
					case BehaveResult.Success:
					{
						Reset3(agent, sender, data);
						break;
					}
					case BehaveResult.Failure:
					{
						Reset3(agent, sender, data);
						break;
					}
				}
				
				// * Trigger - Leaf decorator
				init2 = false;
				return BehaveResult.Running;
			}
			
		}
	}
	/// <summary>
	/// Resets the decorator with its 1.5f parameter first, then its child.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if(rst2 == false)
		{
			return;
		}
		init2 = true;
		rst2 = false;
		sender.ResetAgent(agent, 14, sender, "", 1.5f, data);
		Reset3(agent, sender, data);
	}
	/// <summary>
	/// Leaf for action 8 with 0.3f; it is reached only through the decorator in Tick2.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		var tickResult = sender.TickAgent(agent, 8, init3, sender, "", 0.3f, data);
		sender.LastTickedAction = 8;
		init3 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		if(rst3 == false)
		{
			return;
		}
		init3 = true;
		rst3 = false;
		sender.ResetAgent(agent, 8, sender, "", 0.3f, data);
	}
	/// <summary>
	/// Leaf for action 3; as Tick0's last child, its Success completes the walking sequence.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		var tickResult = sender.TickAgent(agent, 3, init4, sender, "", 0f, data);
		sender.LastTickedAction = 3;
		init4 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		if(rst4 == false)
		{
			return;
		}
		init4 = true;
		rst4 = false;
		sender.ResetAgent(agent, 3, sender, "", 0f, data);
	}
	/// <summary>
	/// Sequence over Tick6 (id 3), Tick7 (id 7 with "Idle") and Tick8 (decorator 14 with 1f over
	/// RandomRotate). It advances like Tick0, except that the second child's Success goes straight
	/// on to the third child in the same call.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		switch(idx5)
		{
			case 0:
			{
				var result = Tick6(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						idx5++;
						if(idx5 >= 3)
						{
							Reset5(agent, sender, data);
							return BehaveResult.Success;
						}
						// * Trigger - Leaf child fall-through
						return BehaveResult.Running;
					}
					case BehaveResult.Failure:
					{
						Reset5(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						return BehaveResult.Running;
					}
				}
				break;
			}
			case 1:
			{
				var result = Tick7(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						idx5++;
						if(idx5 >= 3)
						{
							Reset5(agent, sender, data);
							return BehaveResult.Success;
						}
						else if(idx5 - 1 == 0)
						{
							return Tick5(agent, sender, data);
						}
						else if(idx5 - 1 == 1)
						{
							return Tick5(agent, sender, data);
						}
						// * Trigger - Leaf child fall-through
						return BehaveResult.Running;
					}
					case BehaveResult.Failure:
					{
						Reset5(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						return BehaveResult.Running;
					}
				}
				break;
			}
			case 2:
			{
				var result = Tick8(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						idx5++;
						if(idx5 >= 3)
						{
							Reset5(agent, sender, data);
							return BehaveResult.Success;
						}
						// * Trigger - Leaf child fall-through
						return BehaveResult.Running;
					}
					case BehaveResult.Failure:
					{
						Reset5(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						return BehaveResult.Running;
					}
				}
				break;
			}
			
		}
		
		Reset5(agent, sender, data);
		return BehaveResult.Success;
	}
	/// <summary>
	/// Rewinds idx5 and resets the three children, each guarded by its own rst flag.
	/// </summary>
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		if(rst5 == false)
		{
			return;
		}
		idx5 = 0;
		rst5 = false;
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		Reset8(agent, sender, data);
	}
	/// <summary>
	/// Leaf for action 3; it is the first child of Tick5.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		var tickResult = sender.TickAgent(agent, 3, init6, sender, "", 0f, data);
		sender.LastTickedAction = 3;
		init6 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if(rst6 == false)
		{
			return;
		}
		init6 = true;
		rst6 = false;
		sender.ResetAgent(agent, 3, sender, "", 0f, data);
	}
	/// <summary>
	/// Leaf for action 7 with "Idle"; its Success triggers the immediate re-entry into Tick5.
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		var tickResult = sender.TickAgent(agent, 7, init7, sender, "Idle", 0f, data);
		sender.LastTickedAction = 7;
		init7 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset7(IAgent agent, Tree sender, object data)
	{
		if(rst7 == false)
		{
			return;
		}
		init7 = true;
		rst7 = false;
		sender.ResetAgent(agent, 7, sender, "Idle", 0f, data);
	}
	/// <summary>
	/// Same shape as Tick2, with the decorator ticked at 1f and Tick9 (action 9) as its child.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		var tickResult = sender.TickAgent(agent, 14, init8, sender, "", 1f, data);
		sender.LastTickedDecorator = 14;
		switch(tickResult)
		{
			case BehaveResult.Success:
			{
				var nestedResult = Tick9(agent, sender, data);
				switch(nestedResult)
				{
					case BehaveResult.Success:
					{
						Reset8(agent, sender, data);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset8(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						// * Trigger - Leaf decorator
						init8 = false;
						return BehaveResult.Running;
					}
				}
				break;
			}
			// As in Tick2, the decorator's Failure ends this node with Success, and RandomRotate
			// is reset through Reset8.
			case BehaveResult.Failure:
			{
				Reset8(agent, sender, data);
				return BehaveResult.Success;
			}
			// A finished RandomRotate is reset alone while the decorator runs, so it starts again
			// on the next tick.
			default:
			{
				var nestedResult = Tick9(agent, sender, data);
				switch(nestedResult)
				{
					case BehaveResult.Success:
					{
						Reset9(agent, sender, data);
						break;
					}
					case BehaveResult.Failure:
					{
						Reset9(agent, sender, data);
						break;
					}
				}
				
				// * Trigger - Leaf decorator
				init8 = false;
				return BehaveResult.Running;
			}
			
		}
	}
	/// <summary>
	/// Resets the decorator with 1f, then RandomRotate.
	/// </summary>
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		if(rst8 == false)
		{
			return;
		}
		init8 = true;
		rst8 = false;
		sender.ResetAgent(agent, 14, sender, "", 1f, data);
		Reset9(agent, sender, data);
	}
	/// <summary>
	/// Leaf for action 9 with 0f; it is reached only through Tick8.
	/// </summary>
	private BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		var tickResult = sender.TickAgent(agent, 9, init9, sender, "", 0f, data);
		sender.LastTickedAction = 9;
		init9 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset9(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset9(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset9(IAgent agent, Tree sender, object data)
	{
		if(rst9 == false)
		{
			return;
		}
		init9 = true;
		rst9 = false;
		sender.ResetAgent(agent, 9, sender, "", 0f, data);
	}
	/// <summary>
	/// Sequence over Tick11 (id 3), Tick16 (a nested priority selector over three animations) and
	/// Tick12 (id 1 with 5f). Stop's Success re-enters Tick10 at once so the selector runs in the
	/// same call. The step from Tick16 to the Wait leaf, by contrast, takes one extra tree tick.
	/// </summary>
	private BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		rst10 = true;
		switch(idx10)
		{
			case 0:
			{
				var result = Tick11(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						idx10++;
						if(idx10 >= 3)
						{
							Reset10(agent, sender, data);
							return BehaveResult.Success;
						}
						else if(idx10 - 1 == 0)
						{
							return Tick10(agent, sender, data);
						}
						// * Trigger - Leaf child fall-through
						return BehaveResult.Running;
					}
					case BehaveResult.Failure:
					{
						Reset10(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						return BehaveResult.Running;
					}
				}
				break;
			}
			case 1:
			{
				var result = Tick16(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						idx10++;
						if(idx10 >= 3)
						{
							Reset10(agent, sender, data);
							return BehaveResult.Success;
						}
						// * Trigger - Leaf child fall-through
						return BehaveResult.Running;
					}
					case BehaveResult.Failure:
					{
						Reset10(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						return BehaveResult.Running;
					}
				}
				break;
			}
			case 2:
			{
				var result = Tick12(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						idx10++;
						if(idx10 >= 3)
						{
							Reset10(agent, sender, data);
							return BehaveResult.Success;
						}
						// * Trigger - Leaf child fall-through
						return BehaveResult.Running;
					}
					case BehaveResult.Failure:
					{
						Reset10(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						return BehaveResult.Running;
					}
				}
				break;
			}
			
		}
		
		Reset10(agent, sender, data);
		return BehaveResult.Success;
	}
	/// <summary>
	/// Cascades in child order 11, 16, 12; Reset16 goes on into whichever animation leaf ran.
	/// </summary>
	private void Reset10(IAgent agent, Tree sender, object data)
	{
		if(rst10 == false)
		{
			return;
		}
		idx10 = 0;
		rst10 = false;
		Reset11(agent, sender, data);
		Reset16(agent, sender, data);
		Reset12(agent, sender, data);
	}
	/// <summary>
	/// Leaf for action 3; it is Tick10's first child.
	/// </summary>
	private BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		rst11 = true;
		var tickResult = sender.TickAgent(agent, 3, init11, sender, "", 0f, data);
		sender.LastTickedAction = 3;
		init11 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset11(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset11(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset11(IAgent agent, Tree sender, object data)
	{
		if(rst11 == false)
		{
			return;
		}
		init11 = true;
		rst11 = false;
		sender.ResetAgent(agent, 3, sender, "", 0f, data);
	}
	/// <summary>
	/// Leaf for action 1 with 5f; as Tick10's last child, its Success completes that sequence.
	/// </summary>
	private BehaveResult Tick12(IAgent agent, Tree sender, object data)
	{
		rst12 = true;
		var tickResult = sender.TickAgent(agent, 1, init12, sender, "", 5f, data);
		sender.LastTickedAction = 1;
		init12 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset12(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset12(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset12(IAgent agent, Tree sender, object data)
	{
		if(rst12 == false)
		{
			return;
		}
		init12 = true;
		rst12 = false;
		sender.ResetAgent(agent, 1, sender, "", 5f, data);
	}
	/// <summary>
	/// Leaf for action 7 with "Eat_Drink"; it is reached only when Tick16 stores 13.
	/// </summary>
	private BehaveResult Tick13(IAgent agent, Tree sender, object data)
	{
		rst13 = true;
		var tickResult = sender.TickAgent(agent, 7, init13, sender, "Eat_Drink", 0f, data);
		sender.LastTickedAction = 7;
		init13 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset13(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset13(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset13(IAgent agent, Tree sender, object data)
	{
		if(rst13 == false)
		{
			return;
		}
		init13 = true;
		rst13 = false;
		sender.ResetAgent(agent, 7, sender, "Eat_Drink", 0f, data);
	}
	/// <summary>
	/// Leaf for action 7 with "Rest"; it is reached only when Tick16 stores 14.
	/// </summary>
	private BehaveResult Tick14(IAgent agent, Tree sender, object data)
	{
		rst14 = true;
		var tickResult = sender.TickAgent(agent, 7, init14, sender, "Rest", 0f, data);
		sender.LastTickedAction = 7;
		init14 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset14(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset14(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset14(IAgent agent, Tree sender, object data)
	{
		if(rst14 == false)
		{
			return;
		}
		init14 = true;
		rst14 = false;
		sender.ResetAgent(agent, 7, sender, "Rest", 0f, data);
	}
	/// <summary>
	/// Root selector. On a first tick (init15 true) it calls agent.SelectTopPriority(sender, 0, 1,
	/// 2) and maps the answer to a branch stored in idx15: PriorityOutput1 gives 10 (Tick10),
	/// PriorityOutput2 gives 5 (Tick5), and PriorityOutput3 gives 0 (Tick0). Unknown or any other
	/// value fails at once. While the chosen branch runs, init15 stays false, so the choice holds
	/// until that branch finishes.
	/// </summary>
	private BehaveResult Tick15(IAgent agent, Tree sender, object data)
	{
		rst15 = true;
		// Example: the agent answers PriorityOutput2, so idx15 becomes 5 and Tick5 returns
		// Running, which sets init15 false. The next Tick skips selection and continues with
		// Tick5.
		if(init15)
		{
			switch((BLBehaviourLibraryCountryside.PriorityType)agent.SelectTopPriority(sender, 0, 1, 2))
			{
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput1:
				{
					idx15 = 10;
					break;
				}
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput2:
				{
					idx15 = 5;
					break;
				}
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput3:
				{
					idx15 = 0;
					break;
				}
				case BLBehaviourLibraryCountryside.PriorityType.Unknown:
				{
					// rst15 is already set, so the Reset that Tick runs after this Failure still
					// executes Reset15.
					return BehaveResult.Failure;
				}
				default:
				{
					return BehaveResult.Failure;
				}
			}
				
		}
		switch(idx15)
		{
			case 10:
			{
				var result = Tick10(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						Reset15(agent, sender, data);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset15(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Running:
					{
						init15 = false;
						return BehaveResult.Running;
					}
				}
				// Reached only for a result value other than the three handled, which ends in the
				// Failure below.
				break;
			}
			case 5:
			{
				var result = Tick5(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						Reset15(agent, sender, data);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset15(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Running:
					{
						init15 = false;
						return BehaveResult.Running;
					}
				}
				break;
			}
			case 0:
			{
				var result = Tick0(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						Reset15(agent, sender, data);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset15(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Running:
					{
						init15 = false;
						return BehaveResult.Running;
					}
				}
				break;
			}
			
		}
		// Also reached when idx15 holds a value with no case.
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Re-arms selection and resets all three branches; the rst guards let only the branch that ran
	/// do any work.
	/// </summary>
	private void Reset15(IAgent agent, Tree sender, object data)
	{
		if(rst15 == false)
		{
			return;
		}
		init15 = true;
		// Any value works here, because init15 is true and the next tick overwrites idx15 before
		// reading it.
		idx15 = 0;
		rst15 = false;
		Reset10(agent, sender, data);
		Reset5(agent, sender, data);
		Reset0(agent, sender, data);
	}
	/// <summary>
	/// Nested selector with the same SelectTopPriority(sender, 0, 1, 2) call, mapping to 13
	/// (Tick13, "Eat_Drink"), 14 (Tick14, "Rest") and 17 (Tick17, "Mating_call"). It chooses again
	/// every time it is freshly entered, so each pass through Tick10 can play a different
	/// animation. The stored values name the child tick methods, not positions.
	/// </summary>
	private BehaveResult Tick16(IAgent agent, Tree sender, object data)
	{
		rst16 = true;
		if(init16)
		{
			switch((BLBehaviourLibraryCountryside.PriorityType)agent.SelectTopPriority(sender, 0, 1, 2))
			{
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput1:
				{
					idx16 = 13;
					break;
				}
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput2:
				{
					idx16 = 14;
					break;
				}
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput3:
				{
					idx16 = 17;
					break;
				}
				case BLBehaviourLibraryCountryside.PriorityType.Unknown:
				{
					return BehaveResult.Failure;
				}
				default:
				{
					return BehaveResult.Failure;
				}
			}
				
		}
		switch(idx16)
		{
			case 13:
			{
				var result = Tick13(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						Reset16(agent, sender, data);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset16(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Running:
					{
						init16 = false;
						return BehaveResult.Running;
					}
				}
				break;
			}
			case 14:
			{
				var result = Tick14(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						Reset16(agent, sender, data);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset16(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Running:
					{
						init16 = false;
						return BehaveResult.Running;
					}
				}
				break;
			}
			case 17:
			{
				var result = Tick17(agent, sender, data);
				switch(result)
				{
					case BehaveResult.Success:
					{
						Reset16(agent, sender, data);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset16(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Running:
					{
						init16 = false;
						return BehaveResult.Running;
					}
				}
				break;
			}
			
		}
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Leaves idx16 at 0, which matches no case; init16 being true makes selection run before idx16
	/// is read again.
	/// </summary>
	private void Reset16(IAgent agent, Tree sender, object data)
	{
		if(rst16 == false)
		{
			return;
		}
		init16 = true;
		idx16 = 0;
		rst16 = false;
		Reset13(agent, sender, data);
		Reset14(agent, sender, data);
		Reset17(agent, sender, data);
	}
	/// <summary>
	/// Leaf for action 7 with "Mating_call"; it is reached only when Tick16 stores 17.
	/// </summary>
	private BehaveResult Tick17(IAgent agent, Tree sender, object data)
	{
		rst17 = true;
		var tickResult = sender.TickAgent(agent, 7, init17, sender, "Mating_call", 0f, data);
		sender.LastTickedAction = 7;
		init17 = (tickResult == BehaveResult.Running) ? false : true;
		if(tickResult == BehaveResult.Success)
		{
			Reset17(agent, sender, data);
			return BehaveResult.Success;
		}
		
		if(tickResult == BehaveResult.Failure)
		{
			Reset17(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	/// <summary>
	/// Re-arms init17 and resets action 7 with "Mating_call", matching the parameters used to tick
	/// it.
	/// </summary>
	private void Reset17(IAgent agent, Tree sender, object data)
	{
		if(rst17 == false)
		{
			return;
		}
		init17 = true;
		rst17 = false;
		sender.ResetAgent(agent, 7, sender, "Mating_call", 0f, data);
	}
}
