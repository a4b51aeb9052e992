/*
 * Runs one fixed behaviour tree against an agent. Tick enters the root priority node Tick12, which
 * asks the agent to choose one of three branches and keeps that choice while the branch reports
 * Running. The branches are sequences of leaves and Duration-decorated leaves. Every leaf or
 * decorator calls sender.TickAgent and sender.ResetAgent with a numeric id, and TickAgent sends
 * that id to a registered delegate, to a method on BABehaviourLibrary_BehaviourImpl, or to
 * agent.Tick. Delegates are registered through the SetInitForward, SetTickForward and
 * SetResetForward overloads, normally filled by ReflectForwards from the agent object. Per-node
 * rstN, initN and idxN fields carry progress between ticks, and each ResetN clears them for its
 * own subtree.
 */
using System;
using System.Reflection;
using Behave.Runtime;

// Tree
public class BTBehaviourLibraryC0T24 : Behave.Runtime.Tree
{
	private int activeComponent = -1;
	/// <summary>
	/// Holds the id being dispatched while TickAgent or ResetAgent is running a forward or agent
	/// method. It is put back to -1 on every return path of both methods, so it reads -1 between
	/// calls.
	/// </summary>
	private int activeID = -1;
	
	
	
	
	#region props
	// CODE: props
	private float lastTickTime;
	/// <summary>
	/// Integer copy of whichever of LastTickedAction or LastTickedDecorator was written most
	/// recently. It can therefore hold an action id or a decorator id, with nothing recording which
	/// kind it is.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Init flag of the latest TickAgent call, exposed through TickInit. It is overwritten on each
	/// dispatch and not cleared afterwards, so after a call it still shows that call's flag.
	/// </summary>
	private bool m_Init;
	
	//--
	
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	/// <summary>
	/// Written through the LastTickedAction setter and returned to Unknown by Reset. The leaves
	/// write that setter on sender, so this field changes only when this tree is ticked as its own
	/// sender.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	/// <summary>
	/// Written through the LastTickedDecorator setter; the two Duration nodes in this tree write id
	/// 15 to it on sender after each decorator tick.
	/// </summary>
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	
	//--
	
	private Behave.Runtime.TickForward AIFStartAnimation;
	/// <summary>
	/// Forward slots come in groups of eight per id: full and short init delegates (AIF, AIFS),
	/// full, short and property tick delegates (ATF, ATFS, ATFP), and full, short and property
	/// reset delegates (ARF, ARFS, ARFP). Because each setter clears the sibling slots when it
	/// stores a non-null delegate, at most one slot per init, tick or reset group is non-null.
	/// These eight are for StartAnimation, id 1.
	/// </summary>
	private Behave.Runtime.TickForwardShort AIFSStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.TickForwardShort ATFSStartAnimation;
	/// <summary>
	/// A property-backed tick takes no arguments. TickAgent calls it with none, so it cannot see
	/// sender, the string or float parameter, or data.
	/// </summary>
	private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
	/// <summary>
	/// ResetAgent calls the property-backed reset with BehaveResult.Running as its only argument,
	/// so a property setter bound by ReflectForwards receives Running on every reset.
	/// </summary>
	private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
	/// <summary>
	/// Slots for WalkRandomDir, which is id 2 in every dispatch and registration switch.
	/// </summary>
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
	private Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
	private Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;
	/// <summary>
	/// Slots for Wait, id 3.
	/// </summary>
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForwardShort AIFSWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.TickForwardShort ATFSWait;
	private Behave.Runtime.TickForwardProperty ATFPWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.ResetForwardShort ARFSWait;
	private Behave.Runtime.ResetForwardProperty ARFPWait;
	/// <summary>
	/// Slots for Stop, id 4.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForwardShort AIFSStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.TickForwardShort ATFSStop;
	private Behave.Runtime.TickForwardProperty ATFPStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.ResetForwardShort ARFSStop;
	private Behave.Runtime.ResetForwardProperty ARFPStop;
	/// <summary>
	/// Slots for RandomRotate, id 5.
	/// </summary>
	private Behave.Runtime.TickForward AIFRandomRotate;
	private Behave.Runtime.TickForwardShort AIFSRandomRotate;
	private Behave.Runtime.TickForward ATFRandomRotate;
	private Behave.Runtime.TickForwardShort ATFSRandomRotate;
	private Behave.Runtime.TickForwardProperty ATFPRandomRotate;
	private Behave.Runtime.ResetForward ARFRandomRotate;
	private Behave.Runtime.ResetForwardShort ARFSRandomRotate;
	private Behave.Runtime.ResetForwardProperty ARFPRandomRotate;
	/// <summary>
	/// Decorator slots use a D prefix instead of A and belong to id 15. TickAgent and ResetAgent
	/// treat them exactly as they treat the action slots, with the same order of precedence.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForwardShort DIFSDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.TickForwardShort DTFSDuration;
	private Behave.Runtime.TickForwardProperty DTFPDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.ResetForwardShort DRFSDuration;
	private Behave.Runtime.ResetForwardProperty DRFPDuration;
	
	//--
	
	private int idx0;
	/// <summary>
	/// rstN is set when node N is ticked and cleared when ResetN finishes. ResetN returns at once
	/// while the flag is false, so a node's reset, including its ResetAgent call, runs at most once
	/// per activation. For example, Tick1 resets itself on Success, and a later Reset0 reaching
	/// Reset1 then does nothing.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	/// <summary>
	/// idx0, idx5, idx8, idx14 and idx17 hold the position of the child a sequence will tick next
	/// and start at 0. idx12 and idx13 instead hold the suffix of the Tick method chosen by a
	/// priority selector.
	/// </summary>
	private int idx5;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private int idx8;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	/// <summary>
	/// Holds 13, 8 or 0 after a selection. Reset12 writes 0, but init12 is true after a reset, so
	/// Tick12 overwrites it with a fresh selection before the switch reads it again.
	/// </summary>
	private int idx12;
	private bool rst12;
	/// <summary>
	/// Holds 5, 14 or 17 after a selection. Reset13 writes 0, which no case in Tick13 matches. This
	/// is harmless because init13 is true after a reset, so either a selection replaces the value
	/// or Tick13 returns Failure before the switch.
	/// </summary>
	private int idx13;
	private bool rst13;
	private int idx14;
	private bool rst14;
	private bool rst15;
	private bool rst16;
	private int idx17;
	private bool rst17;
	private bool rst18;
	private bool rst19;
	private bool rst20;
	private bool rst21;
	private bool rst22;
	
	#endregion
	// CODED: props
	
	
	
	#region loadstate
	// CODE: loadstate	
	internal BTBehaviourLibraryC0T24(Behave.Runtime.IAgent agent, bool reflectAgent) 
	{
		// The runtime is set up first, and then the inherited Init receives the agent. Forward
		// reflection happens only after both steps.
		Behave.Runtime.Core.Init();
		Init(agent);
		
		// With reflectAgent true, matching public methods and properties on the agent object
		// become forwards. With false, every slot stays null, so TickAgent falls back to the
		// BABehaviourLibrary_BehaviourImpl methods or to agent.Tick until forwards are registered
		// through the setters.
		if (reflectAgent)
			ReflectForwards(agent);
	}
	
	//--
	
	internal BTBehaviourLibraryC0T24(Behave.Runtime.IAgent agent) : this(agent, true)
	{	
	}
	
	//--
	// CODED: loadstate
	#endregion
	
	
	
	
	#region init
	// CODE: init
	private bool init1 = true;
	/// <summary>
	/// initN starts true. It is set back to true when node N finishes or is reset, and set to false
	/// while the node reports Running. It is passed to TickAgent so the init hook runs only on the
	/// first tick of each activation. The numbers missing from this list (0, 5, 8, 14, 17) are the
	/// sequences, which have no init step.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init13 = true;
	private bool init15 = true;
	private bool init16 = true;
	private bool init18 = true;
	private bool init19 = true;
	private bool init20 = true;
	private bool init21 = true;
	private bool init22 = true;
	// CODED: init
	#endregion
	
	
	
	
	#region init
	internal BTBehaviourLibraryC0T24()
	{
		// This constructor only sets up the runtime: no agent goes to Init and no forwards are
		// reflected, so every slot starts null.
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Returns the context copied from sender at the start of the last Tick, or Unknown after
	/// Reset.
	/// </summary>
	public override int ActiveContext { get { return (int) activeContext; } }
	public override float Frequency { get { return 3f; } }
	/// <summary>
	/// Casts the incoming int to ActionType and copies it into lastTicked. The decorator setter
	/// below writes the same lastTicked field, so only the later of the two writes survives there.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibrary.ActionType) value; lastTicked = (int) lastTickedAction; } }
	public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value; lastTicked = (int) lastTickedDecorator; } }
	public override string Name { get { return "MOB.SkeletonsWander"; } }
	public override string ToString() { return Name; }
	/// <summary>
	/// Reports the init flag of the TickAgent call in progress, or of the previous call once it has
	/// returned.
	/// </summary>
	public override bool TickInit { get { return m_Init; } }
	public override object AssetData { get { return null; } }

	/// <summary>
	/// Entry point for one tick of the whole tree. It records the caller's context and the current
	/// time, then runs the root priority node.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) 
	{ 
		// CODE:
		activeContext = (BLBehaviourLibrary.ContextType) sender.ActiveContext;
		lastTickTime = Behave.Runtime.Resources.Time;
		// A finished result (anything but Running) resets the tree only when sender is this very
		// object, compared by reference through object casts. When another tree ticks this one as
		// a subtree, the result is returned without a reset and resetting is left to that caller.
		// A Running result keeps all node state for the next tick.
		var result = Tick12(agent, sender, data); if (result != Behave.Runtime.BehaveResult.Running && (object) sender == (object) this) Reset(agent, sender, data); 
		// CODED:
		return result;
	}
	
	/// <summary>
	/// Returns the last ticked action, last ticked decorator and context to Unknown, then lets
	/// Reset12 cascade through the tree. Nodes not ticked since their last reset skip themselves
	/// because of their rst flags.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) 
	{ 
		// CODE:
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		
		Reset12(agent, sender, data);
		// CODED:
	}
	
	/// <summary>
	/// Runs one leaf or decorator for the given id. When init is true it first runs an init hook:
	/// the full init forward, else the short one, else the agent's Init method if the agent is a
	/// BABehaviourLibrary_BehaviourImpl. A Failure from the hook returns Failure without ticking.
	/// The tick then goes to the full, short or property tick forward, else the agent's Tick
	/// method. Example: id 3 with only ATFSWait set, init true and a plain agent runs no init hook
	/// and returns ATFSWait(sender).
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		// CODE:
		activeID = id; m_Init = init;
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		// Ids 1 to 5 are the actions and 15 is the Duration decorator. Any other id goes straight
		// to agent.Tick after the switch.
		switch (id)
		{
			// StartAnimation dispatch. The init hook is skipped entirely when init is false. An
			// init forward and a tick source are chosen independently, so an AIF delegate can run
			// together with the BABehaviourLibrary_BehaviourImpl tick method. If there is no tick
			// forward and the agent is not that type, control breaks out to agent.Tick even though
			// an init forward may already have run.
			case 1: if (init) { if (AIFStartAnimation != null) { if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (AIFSStartAnimation != null) { if (AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (agent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl) agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } } if (ATFStartAnimation != null) { result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } else if (ATFSStartAnimation != null) { result = ATFSStartAnimation(sender); activeID = -1; return result; } else if (ATFPStartAnimation != null) { result = ATFPStartAnimation(); activeID = -1; return result; } else if (agent is BABehaviourLibrary_BehaviourImpl) { result = ((BABehaviourLibrary_BehaviourImpl) agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } break;
			case 2: if (init) { if (AIFWalkRandomDir != null) { if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (AIFSWalkRandomDir != null) { if (AIFSWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (agent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl) agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } } if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } else if (ATFSWalkRandomDir != null) { result = ATFSWalkRandomDir(sender); activeID = -1; return result; } else if (ATFPWalkRandomDir != null) { result = ATFPWalkRandomDir(); activeID = -1; return result; } else if (agent is BABehaviourLibrary_BehaviourImpl) { result = ((BABehaviourLibrary_BehaviourImpl) agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } break;
			case 3: if (init) { if (AIFWait != null) { if (AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (AIFSWait != null) { if (AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (agent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl) agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } } if (ATFWait != null) { result = ATFWait(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } else if (ATFSWait != null) { result = ATFSWait(sender); activeID = -1; return result; } else if (ATFPWait != null) { result = ATFPWait(); activeID = -1; return result; } else if (agent is BABehaviourLibrary_BehaviourImpl) { result = ((BABehaviourLibrary_BehaviourImpl) agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } break;
			case 4: if (init) { if (AIFStop != null) { if (AIFStop(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (AIFSStop != null) { if (AIFSStop(sender) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (agent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl) agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } } if (ATFStop != null) { result = ATFStop(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } else if (ATFSStop != null) { result = ATFSStop(sender); activeID = -1; return result; } else if (ATFPStop != null) { result = ATFPStop(); activeID = -1; return result; } else if (agent is BABehaviourLibrary_BehaviourImpl) { result = ((BABehaviourLibrary_BehaviourImpl) agent).TickStopAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } break;
			case 5: if (init) { if (AIFRandomRotate != null) { if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (AIFSRandomRotate != null) { if (AIFSRandomRotate(sender) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (agent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl) agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } } if (ATFRandomRotate != null) { result = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } else if (ATFSRandomRotate != null) { result = ATFSRandomRotate(sender); activeID = -1; return result; } else if (ATFPRandomRotate != null) { result = ATFPRandomRotate(); activeID = -1; return result; } else if (agent is BABehaviourLibrary_BehaviourImpl) { result = ((BABehaviourLibrary_BehaviourImpl) agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } break;
			// The decorator uses the D slots and the agent's InitDurationDecorator and
			// TickDurationDecorator. Its result decides how Tick2 and Tick10 treat their child.
			case 15: if (init) { if (DIFDuration != null) { if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (DIFSDuration != null) { if (DIFSDuration(sender) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } else if (agent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl) agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; } } } if (DTFDuration != null) { result = DTFDuration(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } else if (DTFSDuration != null) { result = DTFSDuration(sender); activeID = -1; return result; } else if (DTFPDuration != null) { result = DTFPDuration(); activeID = -1; return result; } else if (agent is BABehaviourLibrary_BehaviourImpl) { result = ((BABehaviourLibrary_BehaviourImpl) agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; } break;
			
			// Reached by unknown ids and by known ids that have no tick forward and no
			// BABehaviourLibrary_BehaviourImpl agent. agent.Tick gets the same init flag, and
			// activeID is cleared before returning.
			default: break;
		} result = agent.Tick(sender, init); activeID = -1; return result;
		// CODED:
	}
	
	/// <summary>
	/// Runs the reset for one id, trying the full, short and property reset forwards in that order.
	/// A forward returns without calling agent.Reset. When the agent's
	/// BABehaviourLibrary_BehaviourImpl reset method is used, the case breaks, so
	/// agent.Reset(sender) runs after it as well. Unknown ids go straight to agent.Reset.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		// CODE:
		activeID = id;
		switch (id)
		{
			// Example: with only ARFPStartAnimation registered, a reset of id 1 calls it with
			// Running and returns; with no forwards and a BABehaviourLibrary_BehaviourImpl agent,
			// ResetStartAnimationAction runs and then agent.Reset.
			case 1: if (ARFStartAnimation != null) { ARFStartAnimation(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; } else if (ARFSStartAnimation != null) { ARFSStartAnimation(sender); activeID = -1; return; } else if (ARFPStartAnimation != null) { ARFPStartAnimation(Behave.Runtime.BehaveResult.Running); activeID = -1; return; } else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl) agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data); } break;
			case 2: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; } else if (ARFSWalkRandomDir != null) { ARFSWalkRandomDir(sender); activeID = -1; return; } else if (ARFPWalkRandomDir != null) { ARFPWalkRandomDir(Behave.Runtime.BehaveResult.Running); activeID = -1; return; } else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl) agent).ResetWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data); } break;
			case 3: if (ARFWait != null) { ARFWait(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; } else if (ARFSWait != null) { ARFSWait(sender); activeID = -1; return; } else if (ARFPWait != null) { ARFPWait(Behave.Runtime.BehaveResult.Running); activeID = -1; return; } else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl) agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data); } break;
			case 4: if (ARFStop != null) { ARFStop(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; } else if (ARFSStop != null) { ARFSStop(sender); activeID = -1; return; } else if (ARFPStop != null) { ARFPStop(Behave.Runtime.BehaveResult.Running); activeID = -1; return; } else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl) agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data); } break;
			case 5: if (ARFRandomRotate != null) { ARFRandomRotate(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; } else if (ARFSRandomRotate != null) { ARFSRandomRotate(sender); activeID = -1; return; } else if (ARFPRandomRotate != null) { ARFPRandomRotate(Behave.Runtime.BehaveResult.Running); activeID = -1; return; } else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl) agent).ResetRandomRotateAction(sender, stringParameter, floatParameter, agent, data); } break;
			case 15: if (DRFDuration != null) { DRFDuration(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; } else if (DRFSDuration != null) { DRFSDuration(sender); activeID = -1; return; } else if (DRFPDuration != null) { DRFPDuration(Behave.Runtime.BehaveResult.Running); activeID = -1; return; } else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl) agent).ResetDurationDecorator(sender, stringParameter, floatParameter, agent, data); } break;
			
			// Unknown ids reach agent.Reset directly, as do known ids whose agent-method reset has
			// just run.
			default: break;
		} agent.Reset(sender); activeID = -1;
		// CODED:
	}

	/// <summary>
	/// Stores a full-signature init delegate for an id. A non-null value clears the short init slot
	/// so that only one init variant stays registered. Passing null clears only this slot and
	/// leaves any short delegate in place, which TickAgent then uses.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// CODE:
		switch (id)
		{
			case 1: AIFStartAnimation = init; if (init != null) AIFSStartAnimation = null; break;
			case 2: AIFWalkRandomDir = init; if (init != null) AIFSWalkRandomDir = null; break;
			case 3: AIFWait = init; if (init != null) AIFSWait = null; break;
			case 4: AIFStop = init; if (init != null) AIFSStop = null; break;
			case 5: AIFRandomRotate = init; if (init != null) AIFSRandomRotate = null; break;
			case 15: DIFDuration = init; if (init != null) DIFSDuration = null; break;
			
			// An id with no slots is logged together with the results of IsAction and IsDecorator
			// for that id, and nothing is stored.
			default: Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
		}
		// CODED:
	}

	/// <summary>
	/// Stores a full-signature tick delegate. A non-null value clears the short and property slots
	/// for the same id, so the last non-null registration is the one TickAgent calls.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		// CODE:
		switch (id)
		{
			case 1: ATFStartAnimation = tick; if (tick != null) ATFSStartAnimation = null; if (tick != null) ATFPStartAnimation = null; break;
			case 2: ATFWalkRandomDir = tick; if (tick != null) ATFSWalkRandomDir = null; if (tick != null) ATFPWalkRandomDir = null; break;
			case 3: ATFWait = tick; if (tick != null) ATFSWait = null; if (tick != null) ATFPWait = null; break;
			case 4: ATFStop = tick; if (tick != null) ATFSStop = null; if (tick != null) ATFPStop = null; break;
			case 5: ATFRandomRotate = tick; if (tick != null) ATFSRandomRotate = null; if (tick != null) ATFPRandomRotate = null; break;
			case 15: DTFDuration = tick; if (tick != null) DTFSDuration = null; if (tick != null) DTFPDuration = null; break;
			
			// Unknown ids are logged and ignored here as in the other setters.
			default: Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
		}
		// CODED:
	}

	/// <summary>
	/// Stores a full-signature reset delegate. A non-null value clears the short and property reset
	/// slots for that id; null clears only this slot.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		// CODE:
		switch (id)
		{
			case 1: ARFStartAnimation = reset; if (reset != null) ARFSStartAnimation = null; if (reset != null) ARFPStartAnimation = null; break;
			case 2: ARFWalkRandomDir = reset; if (reset != null) ARFSWalkRandomDir = null; if (reset != null) ARFPWalkRandomDir = null; break;
			case 3: ARFWait = reset; if (reset != null) ARFSWait = null; if (reset != null) ARFPWait = null; break;
			case 4: ARFStop = reset; if (reset != null) ARFSStop = null; if (reset != null) ARFPStop = null; break;
			case 5: ARFRandomRotate = reset; if (reset != null) ARFSRandomRotate = null; if (reset != null) ARFPRandomRotate = null; break;
			case 15: DRFDuration = reset; if (reset != null) DRFSDuration = null; if (reset != null) DRFPDuration = null; break;
			
			default: Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
		}
		// CODED:
	}

	/// <summary>
	/// Stores a short init delegate that receives only sender. Clearing the full slot matters
	/// because TickAgent checks the full slot first, so a full delegate left in place would keep
	/// precedence over this one.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		// CODE:
		switch (id)
		{
			case 1: AIFSStartAnimation = init; if (init != null) AIFStartAnimation = null; break;
			case 2: AIFSWalkRandomDir = init; if (init != null) AIFWalkRandomDir = null; break;
			case 3: AIFSWait = init; if (init != null) AIFWait = null; break;
			case 4: AIFSStop = init; if (init != null) AIFStop = null; break;
			case 5: AIFSRandomRotate = init; if (init != null) AIFRandomRotate = null; break;
			case 15: DIFSDuration = init; if (init != null) DIFDuration = null; break;
			
			default: Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
		}
		// CODED:
	}

	/// <summary>
	/// Stores a short tick delegate and, when it is non-null, clears the full and property slots.
	/// Without that clearing the full delegate, which TickAgent checks first, would win.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		// CODE:
		switch (id)
		{
			case 1: ATFSStartAnimation = tick; if (tick != null) ATFStartAnimation = null; if (tick != null) ATFPStartAnimation = null; break;
			case 2: ATFSWalkRandomDir = tick; if (tick != null) ATFWalkRandomDir = null; if (tick != null) ATFPWalkRandomDir = null; break;
			case 3: ATFSWait = tick; if (tick != null) ATFWait = null; if (tick != null) ATFPWait = null; break;
			case 4: ATFSStop = tick; if (tick != null) ATFStop = null; if (tick != null) ATFPStop = null; break;
			case 5: ATFSRandomRotate = tick; if (tick != null) ATFRandomRotate = null; if (tick != null) ATFPRandomRotate = null; break;
			case 15: DTFSDuration = tick; if (tick != null) DTFDuration = null; if (tick != null) DTFPDuration = null; break;
			
			default: Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
		}
		// CODED:
	}

	/// <summary>
	/// Stores a short reset delegate. A non-null value clears the full and property reset slots,
	/// because ResetAgent tries the full slot before this one.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
		// CODE:
		switch (id)
		{
			case 1: ARFSStartAnimation = reset; if (reset != null) ARFStartAnimation = null; if (reset != null) ARFPStartAnimation = null; break;
			case 2: ARFSWalkRandomDir = reset; if (reset != null) ARFWalkRandomDir = null; if (reset != null) ARFPWalkRandomDir = null; break;
			case 3: ARFSWait = reset; if (reset != null) ARFWait = null; if (reset != null) ARFPWait = null; break;
			case 4: ARFSStop = reset; if (reset != null) ARFStop = null; if (reset != null) ARFPStop = null; break;
			case 5: ARFSRandomRotate = reset; if (reset != null) ARFRandomRotate = null; if (reset != null) ARFPRandomRotate = null; break;
			case 15: DRFSDuration = reset; if (reset != null) DRFDuration = null; if (reset != null) DRFPDuration = null; break;
			
			default: Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
		}
		// CODED:
	}

	/// <summary>
	/// Stores a property-style tick delegate. TickAgent checks this slot after the full and short
	/// ones, so a non-null value clears both of them to take effect.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
		// CODE:
		switch (id)
		{
			case 1: ATFPStartAnimation = tick; if (tick != null) ATFStartAnimation = null; if (tick != null) ATFSStartAnimation = null; break;
			case 2: ATFPWalkRandomDir = tick; if (tick != null) ATFWalkRandomDir = null; if (tick != null) ATFSWalkRandomDir = null; break;
			case 3: ATFPWait = tick; if (tick != null) ATFWait = null; if (tick != null) ATFSWait = null; break;
			case 4: ATFPStop = tick; if (tick != null) ATFStop = null; if (tick != null) ATFSStop = null; break;
			case 5: ATFPRandomRotate = tick; if (tick != null) ATFRandomRotate = null; if (tick != null) ATFSRandomRotate = null; break;
			case 15: DTFPDuration = tick; if (tick != null) DTFDuration = null; if (tick != null) DTFSDuration = null; break;
			
			default: Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
		}
		// CODED:
	}

	/// <summary>
	/// Stores a property-style reset delegate, later called with Running. A non-null value clears
	/// the full and short reset slots, which ResetAgent would otherwise try first.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
		// CODE:
		switch (id)
		{
			case 1: ARFPStartAnimation = reset; if (reset != null) ARFStartAnimation = null; if (reset != null) ARFSStartAnimation = null; break;
			case 2: ARFPWalkRandomDir = reset; if (reset != null) ARFWalkRandomDir = null; if (reset != null) ARFSWalkRandomDir = null; break;
			case 3: ARFPWait = reset; if (reset != null) ARFWait = null; if (reset != null) ARFSWait = null; break;
			case 4: ARFPStop = reset; if (reset != null) ARFStop = null; if (reset != null) ARFSStop = null; break;
			case 5: ARFPRandomRotate = reset; if (reset != null) ARFRandomRotate = null; if (reset != null) ARFSRandomRotate = null; break;
			case 15: DRFPDuration = reset; if (reset != null) DRFDuration = null; if (reset != null) DRFSDuration = null; break;
			
			default: Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
		}
		// CODED:
	}

	/// <summary>
	/// Binds forwards by reflection for the six ids, in the order 1, 2, 3, 4, 5, 15. A null target
	/// leaves every slot untouched. For each name it looks for a public instance method with the
	/// full parameter list, then one taking only a Tree, then a BehaveResult property. It binds
	/// whatever is found through the setters. Example: a target with BehaveResult
	/// TickWaitAction(Tree) and a get/set property WaitAction gets a short tick forward and, since
	/// no reset method exists, the property setter as a property reset for id 3.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// CODE:
		if (target != null)
		{
			// Uses the runtime type of the object, so methods declared on a derived agent class
			// are found.
			var type = target.GetType();
			MethodInfo backingInitMethod, backingTickMethod, backingResetMethod;
			PropertyInfo backingProperty;
			// Record which signature was found so the matching delegate type is built; they are
			// cleared before the next name is looked up.
			bool shortTick = false, shortReset = false, shortInit = false;
			bool propertyTick = false, propertyReset = false;
			
			// Reflect direct implementation first - if present, there is no need to check for implementation through BABehaviourLibrary_BehaviourImpl.
			backingInitMethod = type.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; }
			// A method with the right name and parameters but a return type other than
			// BehaveResult is discarded, so CreateDelegate is never handed a method with a
			// mismatched return type.
			backingTickMethod = type.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; }
			// Reset methods must return void to be accepted.
			backingResetMethod = type.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; }
			// Try shortened
			if (backingInitMethod == null) { backingInitMethod = type.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; } shortInit = backingInitMethod != null; }
			// The short variant is looked for only when no full-signature method was found, and
			// shortTick becomes true only if it was found.
			if (backingTickMethod == null) { backingTickMethod = type.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; } shortTick = backingTickMethod != null; }
			if (backingResetMethod == null) { backingResetMethod = type.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; } shortReset = backingResetMethod != null; }
			// Try property
			backingProperty = type.GetProperty("StartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
			// The property must be named after the action without the Init, Tick or Reset prefix,
			// must be of type BehaveResult and must take no index parameters.
			if (backingProperty != null)
			{
				// The getter stands in for the tick only when no tick method was found.
				// propertyTick and shortTick are therefore never both true.
				if (backingTickMethod == null) { backingTickMethod = backingProperty.GetGetMethod(); propertyTick = true; }
				// The setter stands in for the reset only when no reset method exists. If the
				// property has no public setter, GetSetMethod yields null and no reset forward is
				// registered even though propertyReset is set.
				if (backingResetMethod == null) { backingResetMethod = backingProperty.GetSetMethod(); propertyReset = true; }
			}
			// The property has no init counterpart, so init is bound only from methods.
			if (backingInitMethod != null) 
			{
				// The delegate is bound to target, so calls reach that instance. The init setters
				// clear the other variant, so a reflected delegate replaces whatever init was
				// registered for id 1 before.
				if (shortInit) SetInitForward(1, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingInitMethod));
				else SetInitForward(1, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingInitMethod)); 
			}
			if (backingTickMethod != null) 
			{
				// The property flag is checked first, then the short flag, and the full signature
				// is the remaining case. The flags were set to match exactly the method found.
				if (propertyTick) SetTickForward(1, (Behave.Runtime.TickForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, backingTickMethod));
				else if (shortTick) SetTickForward(1, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingTickMethod));
				else SetTickForward(1, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingTickMethod)); 
			}
			// Reset delegates are chosen the same way, with the property setter wrapped as
			// ResetForwardProperty.
			if (backingResetMethod != null) 
			{
				if (propertyReset) SetResetForward(1, (Behave.Runtime.ResetForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, backingResetMethod));
				else if (shortReset) SetResetForward(1, (Behave.Runtime.ResetForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, backingResetMethod));
				else SetResetForward(1, (Behave.Runtime.ResetForward) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, backingResetMethod)); 
			}
			// Clearing the flags keeps a short or property choice made for StartAnimation from
			// being applied to WalkRandomDir. The three method variables are overwritten by the
			// next lookups.
			shortTick = false; shortReset = false; shortInit = false; propertyTick = false; propertyReset = false;
			// Same lookup for WalkRandomDir, bound to id 2.
			backingInitMethod = type.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; }
			backingTickMethod = type.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; }
			backingResetMethod = type.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; }
			// Try shortened
			if (backingInitMethod == null) { backingInitMethod = type.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; } shortInit = backingInitMethod != null; }
			if (backingTickMethod == null) { backingTickMethod = type.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; } shortTick = backingTickMethod != null; }
			if (backingResetMethod == null) { backingResetMethod = type.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; } shortReset = backingResetMethod != null; }
			// Try property
			backingProperty = type.GetProperty("WalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
			if (backingProperty != null)
			{
				if (backingTickMethod == null) { backingTickMethod = backingProperty.GetGetMethod(); propertyTick = true; }
				if (backingResetMethod == null) { backingResetMethod = backingProperty.GetSetMethod(); propertyReset = true; }
			}
			if (backingInitMethod != null) 
			{
				if (shortInit) SetInitForward(2, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingInitMethod));
				else SetInitForward(2, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingInitMethod)); 
			}
			if (backingTickMethod != null) 
			{
				if (propertyTick) SetTickForward(2, (Behave.Runtime.TickForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, backingTickMethod));
				else if (shortTick) SetTickForward(2, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingTickMethod));
				else SetTickForward(2, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingTickMethod)); 
			}
			if (backingResetMethod != null) 
			{
				if (propertyReset) SetResetForward(2, (Behave.Runtime.ResetForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, backingResetMethod));
				else if (shortReset) SetResetForward(2, (Behave.Runtime.ResetForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, backingResetMethod));
				else SetResetForward(2, (Behave.Runtime.ResetForward) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, backingResetMethod)); 
			}
			shortTick = false; shortReset = false; shortInit = false; propertyTick = false; propertyReset = false;
			// Same lookup for Wait, bound to id 3.
			backingInitMethod = type.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; }
			backingTickMethod = type.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; }
			backingResetMethod = type.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; }
			// Try shortened
			if (backingInitMethod == null) { backingInitMethod = type.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; } shortInit = backingInitMethod != null; }
			if (backingTickMethod == null) { backingTickMethod = type.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; } shortTick = backingTickMethod != null; }
			if (backingResetMethod == null) { backingResetMethod = type.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; } shortReset = backingResetMethod != null; }
			// Try property
			backingProperty = type.GetProperty("WaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
			if (backingProperty != null)
			{
				if (backingTickMethod == null) { backingTickMethod = backingProperty.GetGetMethod(); propertyTick = true; }
				if (backingResetMethod == null) { backingResetMethod = backingProperty.GetSetMethod(); propertyReset = true; }
			}
			if (backingInitMethod != null) 
			{
				if (shortInit) SetInitForward(3, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingInitMethod));
				else SetInitForward(3, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingInitMethod)); 
			}
			if (backingTickMethod != null) 
			{
				if (propertyTick) SetTickForward(3, (Behave.Runtime.TickForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, backingTickMethod));
				else if (shortTick) SetTickForward(3, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingTickMethod));
				else SetTickForward(3, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingTickMethod)); 
			}
			if (backingResetMethod != null) 
			{
				if (propertyReset) SetResetForward(3, (Behave.Runtime.ResetForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, backingResetMethod));
				else if (shortReset) SetResetForward(3, (Behave.Runtime.ResetForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, backingResetMethod));
				else SetResetForward(3, (Behave.Runtime.ResetForward) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, backingResetMethod)); 
			}
			shortTick = false; shortReset = false; shortInit = false; propertyTick = false; propertyReset = false;
			// Same lookup for Stop, bound to id 4.
			backingInitMethod = type.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; }
			backingTickMethod = type.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; }
			backingResetMethod = type.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; }
			// Try shortened
			if (backingInitMethod == null) { backingInitMethod = type.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; } shortInit = backingInitMethod != null; }
			if (backingTickMethod == null) { backingTickMethod = type.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; } shortTick = backingTickMethod != null; }
			if (backingResetMethod == null) { backingResetMethod = type.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; } shortReset = backingResetMethod != null; }
			// Try property
			backingProperty = type.GetProperty("StopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
			if (backingProperty != null)
			{
				if (backingTickMethod == null) { backingTickMethod = backingProperty.GetGetMethod(); propertyTick = true; }
				if (backingResetMethod == null) { backingResetMethod = backingProperty.GetSetMethod(); propertyReset = true; }
			}
			if (backingInitMethod != null) 
			{
				if (shortInit) SetInitForward(4, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingInitMethod));
				else SetInitForward(4, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingInitMethod)); 
			}
			if (backingTickMethod != null) 
			{
				if (propertyTick) SetTickForward(4, (Behave.Runtime.TickForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, backingTickMethod));
				else if (shortTick) SetTickForward(4, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingTickMethod));
				else SetTickForward(4, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingTickMethod)); 
			}
			if (backingResetMethod != null) 
			{
				if (propertyReset) SetResetForward(4, (Behave.Runtime.ResetForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, backingResetMethod));
				else if (shortReset) SetResetForward(4, (Behave.Runtime.ResetForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, backingResetMethod));
				else SetResetForward(4, (Behave.Runtime.ResetForward) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, backingResetMethod)); 
			}
			shortTick = false; shortReset = false; shortInit = false; propertyTick = false; propertyReset = false;
			// Same lookup for RandomRotate, bound to id 5.
			backingInitMethod = type.GetMethod("InitRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; }
			backingTickMethod = type.GetMethod("TickRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; }
			backingResetMethod = type.GetMethod("ResetRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; }
			// Try shortened
			if (backingInitMethod == null) { backingInitMethod = type.GetMethod("InitRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; } shortInit = backingInitMethod != null; }
			if (backingTickMethod == null) { backingTickMethod = type.GetMethod("TickRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; } shortTick = backingTickMethod != null; }
			if (backingResetMethod == null) { backingResetMethod = type.GetMethod("ResetRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; } shortReset = backingResetMethod != null; }
			// Try property
			backingProperty = type.GetProperty("RandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
			if (backingProperty != null)
			{
				if (backingTickMethod == null) { backingTickMethod = backingProperty.GetGetMethod(); propertyTick = true; }
				if (backingResetMethod == null) { backingResetMethod = backingProperty.GetSetMethod(); propertyReset = true; }
			}
			if (backingInitMethod != null) 
			{
				if (shortInit) SetInitForward(5, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingInitMethod));
				else SetInitForward(5, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingInitMethod)); 
			}
			if (backingTickMethod != null) 
			{
				if (propertyTick) SetTickForward(5, (Behave.Runtime.TickForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, backingTickMethod));
				else if (shortTick) SetTickForward(5, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingTickMethod));
				else SetTickForward(5, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingTickMethod)); 
			}
			if (backingResetMethod != null) 
			{
				if (propertyReset) SetResetForward(5, (Behave.Runtime.ResetForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, backingResetMethod));
				else if (shortReset) SetResetForward(5, (Behave.Runtime.ResetForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, backingResetMethod));
				else SetResetForward(5, (Behave.Runtime.ResetForward) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, backingResetMethod)); 
			}
			shortTick = false; shortReset = false; shortInit = false; propertyTick = false; propertyReset = false;
			// The decorator's methods end in Decorator instead of Action and are bound to id 15.
			backingInitMethod = type.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; }
			backingTickMethod = type.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; }
			backingResetMethod = type.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; }
			// Try shortened
			if (backingInitMethod == null) { backingInitMethod = type.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingInitMethod == null || backingInitMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingInitMethod = null; } shortInit = backingInitMethod != null; }
			if (backingTickMethod == null) { backingTickMethod = type.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingTickMethod == null || backingTickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { backingTickMethod = null; } shortTick = backingTickMethod != null; }
			if (backingResetMethod == null) { backingResetMethod = type.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null); if (backingResetMethod == null || backingResetMethod.ReturnType != typeof(void)) { backingResetMethod = null; } shortReset = backingResetMethod != null; }
			// Try property
			backingProperty = type.GetProperty("DurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
			if (backingProperty != null)
			{
				if (backingTickMethod == null) { backingTickMethod = backingProperty.GetGetMethod(); propertyTick = true; }
				if (backingResetMethod == null) { backingResetMethod = backingProperty.GetSetMethod(); propertyReset = true; }
			}
			if (backingInitMethod != null) 
			{
				if (shortInit) SetInitForward(15, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingInitMethod));
				else SetInitForward(15, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingInitMethod)); 
			}
			if (backingTickMethod != null) 
			{
				if (propertyTick) SetTickForward(15, (Behave.Runtime.TickForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, backingTickMethod));
				else if (shortTick) SetTickForward(15, (Behave.Runtime.TickForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, backingTickMethod));
				else SetTickForward(15, (Behave.Runtime.TickForward) Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, backingTickMethod)); 
			}
			if (backingResetMethod != null) 
			{
				if (propertyReset) SetResetForward(15, (Behave.Runtime.ResetForwardProperty) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, backingResetMethod));
				else if (shortReset) SetResetForward(15, (Behave.Runtime.ResetForwardShort) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, backingResetMethod));
				else SetResetForward(15, (Behave.Runtime.ResetForward) Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, backingResetMethod)); 
			}
		}
		// CODED:
	}
	#endregion
	
	
	
	
	#region members
	// CODE: members
	// Branch
	private BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Sequence of the "run" animation, the Duration decorator around WalkRandomDir, and Stop.
		// A child's Success advances idx0 but returns Running, so the next child starts on the
		// following tick. Trace: tick 1, Tick1 succeeds and idx0 becomes 1; tick 2, Tick2 runs;
		// after Tick4 succeeds idx0 reaches 3, Reset0 runs and the sequence succeeds.
		rst0 = true;
		BehaveResult __result;
		switch (idx0)
		{
			case 0: __result = Tick1(agent, sender, data); break;
			case 1: __result = Tick2(agent, sender, data); break;
			case 2: __result = Tick4(agent, sender, data); break;
			// An index outside 0 to 2 is treated as a finished sequence: the node resets and
			// reports Success.
			default: Reset0(agent, sender, data); return BehaveResult.Success;
		}
		switch (__result)
		{
			case BehaveResult.Success: idx0++; if (idx0 >= 3) { Reset0(agent, sender, data); return BehaveResult.Success; } return BehaveResult.Running;
			// Any child failing resets the whole sequence, including the children that already
			// succeeded, and fails it.
			case BehaveResult.Failure: Reset0(agent, sender, data); return BehaveResult.Failure;
			// Running keeps idx0, so the same child is ticked again on the next call.
			default: return BehaveResult.Running;
		}
	}
	
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped when the sequence has not been ticked since its last reset, which also spares
		// its children.
		if (!rst0) return;
		// Returning the index to 0 makes the next activation start again from the first child.
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset4(agent, sender, data);
		rst0 = false;
	}
	
	
	
	// Leaf StartAnimation
	private BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Leaf for StartAnimation (id 1) with string "run" and float 0. It dispatches through
		// sender, so when this tree is a subtree, the calling tree's forwards are used.
		rst1 = true;
		BehaveResult __result = sender.TickAgent(agent, 1, init1, sender, "run", 0, data);
		// Recorded on sender after the call, so the ticking tree sees this leaf as the last
		// action.
		sender.LastTickedAction = 1;
		// init1 becomes false only while the leaf is Running, so the next tick continues without
		// re-running the init hook.
		init1 = __result == BehaveResult.Running ? false : true;
        // A finished leaf resets itself, which calls ResetAgent. Reset hooks therefore run after
        // every completion and not only when a parent aborts the leaf.
        if (__result == BehaveResult.Success) { Reset1(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset1(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// The reset uses the same id and parameters as the tick, so a reset hook receives "run"
		// and 0.
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(agent, 1, sender, "run", 0, data);
		rst1 = false;
	}
	
	
	
	// Decorator Duration
	private BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Duration decorator (id 15) with float 1.5f wrapped around the WalkRandomDir leaf. The
		// decorator's own result is obtained first and decides what happens to the child.
		rst2 = true;
		BehaveResult __tickResult = sender.TickAgent(agent, 15, init2, sender, "", 1.5f, data);
		sender.LastTickedDecorator = 15;
		switch (__tickResult)
		{
			// When the decorator reports Success, the child's final result becomes the node's
			// result; a Running child keeps the node Running with init2 false.
			case BehaveResult.Success: 
				switch (Tick3(agent, sender, data))
				{
					case BehaveResult.Success: Reset2(agent, sender, data); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset2(agent, sender, data); return BehaveResult.Failure;
					default: init2 = false; return BehaveResult.Running;
				}
			// A decorator Failure ends the node with Success. Reset2 also resets the child, so a
			// WalkRandomDir still in progress is reset and the sequence in Tick0 moves on to Stop
			// on its next tick.
			case BehaveResult.Failure: Reset2(agent, sender, data); return BehaveResult.Success;
			// While the decorator reports Running the child is ticked too. A child that finishes
			// has reset itself, so it starts over with init3 true on the next tick, and the node
			// stays Running.
			default: 
				switch (Tick3(agent, sender, data))
				{
					case BehaveResult.Success:
                    case BehaveResult.Failure: Reset3(agent, sender, data); break;
				}
				// init2 is cleared so the decorator's init hook does not run again during this
				// activation.
				init2 = false; return BehaveResult.Running;
		}
	}
	
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless the decorator was ticked since its last reset.
		if (!rst2) return;
		init2 = true;
		// The decorator's reset is called with the same empty string and 1.5f it was ticked with,
		// before its child is reset.
		sender.ResetAgent(agent, 15, sender, "", 1.5f, data);
		Reset3(agent, sender, data);
		rst2 = false;
	}
	
	
	
	// Leaf WalkRandomDir
	private BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// WalkRandomDir leaf (id 2) with an empty string and float 1. It is ticked only from
		// Tick2.
		rst3 = true;
		BehaveResult __result = sender.TickAgent(agent, 2, init3, sender, "", 1, data);
		sender.LastTickedAction = 2;
		// Stays false while Running, so each restart by the decorator after completion runs the
		// init hook again.
		init3 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset3(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset3(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Repeated resets from Tick2 and Reset2 do nothing once this flag is cleared.
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(agent, 2, sender, "", 1, data);
		rst3 = false;
	}
	
	
	
	// Leaf Stop
	private BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Stop leaf (id 4), the last step of the Tick0 sequence.
		rst4 = true;
		BehaveResult __result = sender.TickAgent(agent, 4, init4, sender, "", 0, data);
		sender.LastTickedAction = 4;
		init4 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset4(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset4(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless the Stop leaf ran in this activation.
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(agent, 4, sender, "", 0, data);
		rst4 = false;
	}
	
	
	
	// Branch
	private BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Sequence of Stop, the "idle" animation, and Wait with float 1. Unlike Tick0, a child's
		// Success re-enters Tick5 at once so the next child starts in the same tick. Trace: Tick20
		// succeeds, idx5 becomes 1 and the recursion ticks Tick6; if that also succeeds, idx5
		// becomes 2 and Tick7 runs, all in one call.
		rst5 = true;
		BehaveResult __result;
		switch (idx5)
		{
			case 0: __result = Tick20(agent, sender, data); break;
			case 1: __result = Tick6(agent, sender, data); break;
			case 2: __result = Tick7(agent, sender, data); break;
			default: Reset5(agent, sender, data); return BehaveResult.Success;
		}
		switch (__result)
		{
			// The re-entry happens after the first or second child succeeds. Depth is bounded by
			// the three children, since idx5 grows on each re-entry and the sequence returns once
			// it reaches 3.
			case BehaveResult.Success: idx5++; if (idx5 >= 3) { Reset5(agent, sender, data); return BehaveResult.Success; } else if (idx5 - 1 == 0) return Tick5(agent, sender, data); else if (idx5 - 1 == 1) return Tick5(agent, sender, data); return BehaveResult.Running;
			// A failing child resets every child of this sequence and fails it.
			case BehaveResult.Failure: Reset5(agent, sender, data); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless the sequence ran since its last reset.
		if (!rst5) return;
		idx5 = 0;
		Reset20(agent, sender, data);
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		rst5 = false;
	}
	
	
	
	// Leaf StartAnimation
	private BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// StartAnimation leaf with "idle", the middle step of Tick5. It has its own init and rst
		// flags, separate from Tick9's leaf with the same parameters.
		rst6 = true;
		BehaveResult __result = sender.TickAgent(agent, 1, init6, sender, "idle", 0, data);
		sender.LastTickedAction = 1;
		init6 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset6(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset6(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset.
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(agent, 1, sender, "idle", 0, data);
		rst6 = false;
	}
	
	
	
	// Leaf Wait
	private BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Wait leaf (id 3) with an empty string and float 1, ending the Tick5 sequence.
		rst7 = true;
		BehaveResult __result = sender.TickAgent(agent, 3, init7, sender, "", 1, data);
		sender.LastTickedAction = 3;
		init7 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset7(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset7(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset.
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(agent, 3, sender, "", 1, data);
		rst7 = false;
	}
	
	
	
	// Branch
	private BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Two-step sequence: the "idle" animation, then the Duration decorator around
		// RandomRotate. Like Tick0, a child's Success only advances the index and returns Running.
		rst8 = true;
		BehaveResult __result;
		switch (idx8)
		{
			case 0: __result = Tick9(agent, sender, data); break;
			case 1: __result = Tick10(agent, sender, data); break;
			default: Reset8(agent, sender, data); return BehaveResult.Success;
		}
		switch (__result)
		{
			// Example: Tick9 succeeds, idx8 becomes 1 and the node reports Running; a later tick
			// runs Tick10; when that succeeds, idx8 becomes 2, Reset8 runs and the sequence
			// succeeds.
			case BehaveResult.Success: idx8++; if (idx8 >= 2) { Reset8(agent, sender, data); return BehaveResult.Success; } return BehaveResult.Running;
			case BehaveResult.Failure: Reset8(agent, sender, data); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless the sequence ran since its last reset.
		if (!rst8) return;
		idx8 = 0;
		Reset9(agent, sender, data);
		Reset10(agent, sender, data);
		rst8 = false;
	}
	
	
	
	// Leaf StartAnimation
	private BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// StartAnimation leaf with "idle", the first step of Tick8.
		rst9 = true;
		BehaveResult __result = sender.TickAgent(agent, 1, init9, sender, "idle", 0, data);
		sender.LastTickedAction = 1;
		init9 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset9(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset9(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset.
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(agent, 1, sender, "idle", 0, data);
		rst9 = false;
	}
	
	
	
	// Decorator Duration
	private BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Duration decorator (id 15) with float 1 wrapped around the RandomRotate leaf. It follows
		// the same rules as Tick2 but keeps its own init10 and rst10.
		rst10 = true;
		BehaveResult __tickResult = sender.TickAgent(agent, 15, init10, sender, "", 1, data);
		sender.LastTickedDecorator = 15;
		// On Success the child decides the result; on Failure the node succeeds; on Running the
		// child keeps being ticked and restarted.
		switch (__tickResult)
		{
			case BehaveResult.Success: 
				switch (Tick11(agent, sender, data))
				{
					case BehaveResult.Success: Reset10(agent, sender, data); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset10(agent, sender, data); return BehaveResult.Failure;
					default: init10 = false; return BehaveResult.Running;
				}
			// A decorator Failure reports Success after resetting both the decorator and the
			// child, which completes the Tick8 sequence.
			case BehaveResult.Failure: Reset10(agent, sender, data); return BehaveResult.Success;
			// The decorator is still Running here. A finished child has reset itself and is
			// started again on the next tick.
			default: 
				switch (Tick11(agent, sender, data))
				{
					case BehaveResult.Success:
                    case BehaveResult.Failure: Reset11(agent, sender, data); break;
				}
				init10 = false; return BehaveResult.Running;
		}
	}
	
	private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless the decorator ran since its last reset.
		if (!rst10) return;
		init10 = true;
		// The decorator is reset with float 1 before its child.
		sender.ResetAgent(agent, 15, sender, "", 1, data);
		Reset11(agent, sender, data);
		rst10 = false;
	}
	
	
	
	// Leaf RandomRotate
	private BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// RandomRotate leaf (id 5) with an empty string and float 0. It is ticked only from
		// Tick10.
		rst11 = true;
		BehaveResult __result = sender.TickAgent(agent, 5, init11, sender, "", 0, data);
		sender.LastTickedAction = 5;
		init11 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset11(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset11(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset.
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(agent, 5, sender, "", 0, data);
		rst11 = false;
	}
	
	
	
	// Priority
	private BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Root priority selector. On the first tick of an activation it asks the agent to choose
		// among the entries passed in the array and maps the answer to Tick13, Tick8 or Tick0.
		// While the chosen branch reports Running, init12 stays false and the agent is not asked
		// again.
		rst12 = true;
		// An Unknown or unmapped answer returns Failure without ticking a branch. init12 is still
		// true, so the next call asks the agent again.
		if (init12) { switch ((BLBehaviourLibrary.PriorityType) agent.SelectTopPriority(sender, new int[] { 0, 3, 2 })) { case BLBehaviourLibrary.PriorityType.PriorityOutput1: idx12 = 13; break; case BLBehaviourLibrary.PriorityType.PriorityOutput2: idx12 = 8; break; case BLBehaviourLibrary.PriorityType.PriorityOutput3: idx12 = 0; break; case BLBehaviourLibrary.PriorityType.Unknown: return BehaveResult.Failure; default: return BehaveResult.Failure; } }
		// Starts as Failure, so an idx12 that matches no case fails the node.
		BehaveResult __result = BehaveResult.Failure; 
		switch (idx12)
		{
			case 13: __result = Tick13(agent, sender, data); break;
			case 8: __result = Tick8(agent, sender, data); break;
			case 0: __result = Tick0(agent, sender, data); break;
		}
		switch (__result)
		{
			// A finished branch resets the whole selector, so the following tick makes a new
			// selection.
			case BehaveResult.Success: Reset12(agent, sender, data); return BehaveResult.Success;
			case BehaveResult.Failure: Reset12(agent, sender, data); return BehaveResult.Failure;
			// Clearing init12 keeps the current branch selected on later ticks.
			case BehaveResult.Running: init12 = false; return BehaveResult.Running;
			default: return BehaveResult.Failure;
		}
	}
	
	private void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless the selector ran since its last reset.
		if (!rst12) return;
		init12 = true;
		idx12 = 0;
		// All three branches are reset, but only the one that actually ran does any work because
		// of its rst flag.
		Reset13(agent, sender, data);
		Reset8(agent, sender, data);
		Reset0(agent, sender, data);
		rst12 = false;
	}
	
	
	
	// Priority
	private BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Nested priority selector, reached when the root picks PriorityOutput1. It maps Idle to
		// Tick5, Wait to Tick14 and Dance to Tick17, using the same sticky selection as Tick12
		// through init13.
		rst13 = true;
		// An Unknown or unmapped answer fails the node without ticking a branch, leaving init13
		// true for another selection next time.
		if (init13) { switch ((BLBehaviourLibrary.PriorityType) agent.SelectTopPriority(sender, new int[] { 4, 5, 6 })) { case BLBehaviourLibrary.PriorityType.Idle: idx13 = 5; break; case BLBehaviourLibrary.PriorityType.Wait: idx13 = 14; break; case BLBehaviourLibrary.PriorityType.Dance: idx13 = 17; break; case BLBehaviourLibrary.PriorityType.Unknown: return BehaveResult.Failure; default: return BehaveResult.Failure; } }
		BehaveResult __result = BehaveResult.Failure; 
		switch (idx13)
		{
			case 17: __result = Tick17(agent, sender, data); break;
			case 5: __result = Tick5(agent, sender, data); break;
			case 14: __result = Tick14(agent, sender, data); break;
		}
		switch (__result)
		{
			// Either final result resets this selector, so its next activation chooses again.
			case BehaveResult.Success: Reset13(agent, sender, data); return BehaveResult.Success;
			case BehaveResult.Failure: Reset13(agent, sender, data); return BehaveResult.Failure;
			case BehaveResult.Running: init13 = false; return BehaveResult.Running;
			default: return BehaveResult.Failure;
		}
	}
	
	private void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless the selector ran since its last reset.
		if (!rst13) return;
		init13 = true;
		idx13 = 0;
		// Resets the three sequences it can select; those not ticked in this activation return at
		// once.
		Reset5(agent, sender, data);
		Reset14(agent, sender, data);
		Reset17(agent, sender, data);
		rst13 = false;
	}
	
	
	
	// Branch
	private BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Sequence of Stop, the "waitingforbattle" animation, and Wait with float 1. Like Tick5, a
		// child's Success re-enters at once so the following child starts in the same tick.
		rst14 = true;
		BehaveResult __result;
		switch (idx14)
		{
			case 0: __result = Tick21(agent, sender, data); break;
			case 1: __result = Tick15(agent, sender, data); break;
			case 2: __result = Tick16(agent, sender, data); break;
			default: Reset14(agent, sender, data); return BehaveResult.Success;
		}
		switch (__result)
		{
			// Re-entry follows the first or second child's Success; reaching 3 resets the sequence
			// and reports Success.
			case BehaveResult.Success: idx14++; if (idx14 >= 3) { Reset14(agent, sender, data); return BehaveResult.Success; } else if (idx14 - 1 == 0) return Tick14(agent, sender, data); else if (idx14 - 1 == 1) return Tick14(agent, sender, data); return BehaveResult.Running;
			case BehaveResult.Failure: Reset14(agent, sender, data); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	private void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless the sequence ran since its last reset.
		if (!rst14) return;
		idx14 = 0;
		Reset21(agent, sender, data);
		Reset15(agent, sender, data);
		Reset16(agent, sender, data);
		rst14 = false;
	}
	
	
	
	// Leaf StartAnimation
	private BehaveResult Tick15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// StartAnimation leaf with "waitingforbattle", the middle step of Tick14.
		rst15 = true;
		BehaveResult __result = sender.TickAgent(agent, 1, init15, sender, "waitingforbattle", 0, data);
		sender.LastTickedAction = 1;
		init15 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset15(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset15(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset.
		if (!rst15) return;
		init15 = true;
		sender.ResetAgent(agent, 1, sender, "waitingforbattle", 0, data);
		rst15 = false;
	}
	
	
	
	// Leaf Wait
	private BehaveResult Tick16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Wait leaf (id 3) with float 1, the last step of Tick14.
		rst16 = true;
		BehaveResult __result = sender.TickAgent(agent, 3, init16, sender, "", 1, data);
		sender.LastTickedAction = 3;
		init16 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset16(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset16(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset.
		if (!rst16) return;
		init16 = true;
		sender.ResetAgent(agent, 3, sender, "", 1, data);
		rst16 = false;
	}
	
	
	
	// Branch
	private BehaveResult Tick17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Sequence of Stop, the "dance" animation, and Wait with float 3. It advances through
		// successes in the same tick, as Tick5 and Tick14 do.
		rst17 = true;
		BehaveResult __result;
		switch (idx17)
		{
			case 0: __result = Tick22(agent, sender, data); break;
			case 1: __result = Tick18(agent, sender, data); break;
			case 2: __result = Tick19(agent, sender, data); break;
			default: Reset17(agent, sender, data); return BehaveResult.Success;
		}
		switch (__result)
		{
			// Same re-entry rule: after the first or second child succeeds the next one is ticked
			// immediately; reaching 3 succeeds and resets.
			case BehaveResult.Success: idx17++; if (idx17 >= 3) { Reset17(agent, sender, data); return BehaveResult.Success; } else if (idx17 - 1 == 0) return Tick17(agent, sender, data); else if (idx17 - 1 == 1) return Tick17(agent, sender, data); return BehaveResult.Running;
			case BehaveResult.Failure: Reset17(agent, sender, data); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	private void Reset17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless the sequence ran since its last reset.
		if (!rst17) return;
		idx17 = 0;
		Reset22(agent, sender, data);
		Reset18(agent, sender, data);
		Reset19(agent, sender, data);
		rst17 = false;
	}
	
	
	
	// Leaf StartAnimation
	private BehaveResult Tick18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// StartAnimation leaf with "dance", the middle step of Tick17.
		rst18 = true;
		BehaveResult __result = sender.TickAgent(agent, 1, init18, sender, "dance", 0, data);
		sender.LastTickedAction = 1;
		init18 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset18(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset18(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset.
		if (!rst18) return;
		init18 = true;
		sender.ResetAgent(agent, 1, sender, "dance", 0, data);
		rst18 = false;
	}
	
	
	
	// Leaf Wait
	private BehaveResult Tick19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Wait leaf (id 3) with float 3, in contrast to the float 1 used by the other two Wait
		// leaves.
		rst19 = true;
		BehaveResult __result = sender.TickAgent(agent, 3, init19, sender, "", 3, data);
		sender.LastTickedAction = 3;
		init19 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset19(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset19(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset. The reset receives the same float 3
		// as the tick.
		if (!rst19) return;
		init19 = true;
		sender.ResetAgent(agent, 3, sender, "", 3, data);
		rst19 = false;
	}
	
	
	
	// Leaf Stop
	private BehaveResult Tick20(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Stop leaf opening the Tick5 sequence. It shares id 4 with Tick4, Tick21 and Tick22 but
		// has its own init and rst flags, so these nodes do not disturb each other's state.
		rst20 = true;
		BehaveResult __result = sender.TickAgent(agent, 4, init20, sender, "", 0, data);
		sender.LastTickedAction = 4;
		init20 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset20(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset20(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset20(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset.
		if (!rst20) return;
		init20 = true;
		sender.ResetAgent(agent, 4, sender, "", 0, data);
		rst20 = false;
	}
	
	
	
	// Leaf Stop
	private BehaveResult Tick21(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Stop leaf opening the Tick14 sequence, with its own init21 and rst21.
		rst21 = true;
		BehaveResult __result = sender.TickAgent(agent, 4, init21, sender, "", 0, data);
		sender.LastTickedAction = 4;
		init21 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset21(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset21(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset21(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset.
		if (!rst21) return;
		init21 = true;
		sender.ResetAgent(agent, 4, sender, "", 0, data);
		rst21 = false;
	}
	
	
	
	// Leaf Stop
	private BehaveResult Tick22(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Stop leaf opening the Tick17 sequence, with its own init22 and rst22.
		rst22 = true;
		BehaveResult __result = sender.TickAgent(agent, 4, init22, sender, "", 0, data);
		sender.LastTickedAction = 4;
		init22 = __result == BehaveResult.Running ? false : true;
        if (__result == BehaveResult.Success) { Reset22(agent, sender, data); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset22(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset22(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Skipped unless this leaf ran since its last reset.
		if (!rst22) return;
		init22 = true;
		sender.ResetAgent(agent, 4, sender, "", 0, data);
		rst22 = false;
	}
	
	// CODED: members
	#endregion
	
	
	#region handlers
	// CODE: handlers
	// CODED: handlers
	#endregion
}
