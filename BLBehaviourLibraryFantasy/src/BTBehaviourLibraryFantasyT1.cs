/*
 * Runs a fixed behaviour tree for one agent and dispatches its action leaves to per-action
 * delegates or to the agent itself. Tick stores the agent and data, walks the node methods from
 * Tick0 down, then clears them again. Each node keeps its own progress fields (idxN, initN) and a
 * rstN flag that marks it as touched since its last reset. The root sequence first runs a walk
 * animation and a target seek, then a stop, one animation picked by the agent's priority choice,
 * and an attack. Resets asked for while a tick is running are deferred until that tick returns.
 */
using UnityEngine;

/********
* ACTIONS:
* [2] AttackAction()
* [7] SeekTargetAction(float text)
* [9] StartAnimationAction(string text)
* [11] StopAction()
********/

public class BTBehaviourLibraryFantasyT1 : Behave.Runtime.Tree
{
	// Metadata
	private int activeComponent = -1;
	/// <summary>
	/// Holds the action id only while TickAgent or ResetAgent runs, and is set back to -1 after
	/// each dispatch.
	/// </summary>
	private int activeID = -1;
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;

	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;

	/// <summary>
	/// Both setters below also write the shared lastTicked integer, so it holds whichever of action
	/// or decorator was set most recently.
	/// </summary>
	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;

	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;

	private float lastTickTime = 0;
	private int lastTicked = 0;
	/// <summary>
	/// Is true only inside Tick, so Reset can tell that it was called from within a traversal.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Is set when Reset is called during a tick, and checked by Tick once traversal has returned.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Keeps the init flag of the most recent TickAgent call; TickAgent's own parameter of the same
	/// name hides this field inside that method.
	/// </summary>
	private bool init = false;

	// Anchor public functions

	public override System.Type LibraryActions {
		// Tells the runtime which enum lists this library's action ids; the numeric cases in the
		// switches below use those same ids.
		get{ return typeof(BLBehaviourLibraryFantasy.ActionType); }
	}

	public override int ActiveContext{
		// This setter only stores the value; Reset puts it back to Unknown.
		set	{ activeContext = (BLBehaviourLibraryFantasy.ContextType)value; }
	}

	public override float Frequency
	{
		// Reports a constant frequency of 1 for this tree.
		get { return 1; }
	}

	public override string ActiveStringParameter{
		get	{ return activeStringParameter; }
	}

	public override float ActiveFloatParameter{
		get	{ return activeFloatParameter; }
	}

	public override Behave.Runtime.IAgent ActiveAgent{
		get	{ return activeAgent; }
	}

	public override object ActiveData{
		get	{ return activeData; }
	}

	public override int LastTickedAction{
		// The int is cast straight to the enum, so an id outside the enum is stored as a bare
		// number and is not checked.
		set	{
			lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	/// <summary>
	/// This overwrites lastTicked, so after a decorator is set, lastTicked no longer reflects the
	/// last action.
	/// </summary>
	public override int LastTickedDecorator{
		set	{
			lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name
	{ 
		get	{ return "FANTASY/GoblinChase"; }
	}

	public override string ToString()
	{	return Name; }

	public override int ActiveComponent
	{
		get	{ return activeComponent; }
	}

	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get	{ return activeReferenceTree; }
	}

	public override byte[] AssetData
	{
		get	{ return null; }
	}

	/// <summary>
	/// The getter always reports true and the setter discards any value.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set { return; }
	}

	/// <summary>
	/// Records which node is executing, using the node numbers of the Tick methods, and clears the
	/// referenced tree because no node here sets one.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Initialises the runtime core only; no agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryFantasyT1()
	{
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Chains to the two-argument constructor with reflection on, so forwards are looked up on the
	/// agent by default.
	/// </summary>
	internal BTBehaviourLibraryFantasyT1(Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// Core.Init runs before Init(agent), and reflection runs last, so any forwards it finds are
	/// set on a tree that already has its agent.
	/// </summary>
	internal BTBehaviourLibraryFantasyT1(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		Init(agent);
		if(reflectAgent){ ReflectForwards(agent); }
	}

	/// <summary>
	/// Agent and data are visible through ActiveAgent and ActiveData only for the length of Tick0,
	/// and are nulled right after it. The sender is passed down unchanged, so action leaves call
	/// TickAgent and ResetAgent on the sender, not necessarily on this tree.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		var r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A reset asked for during Tick0 runs here with the same agent, sender and data, once the
		// node state is no longer being walked.
		if(resetRequest){
			Reset(agent, sender, data);}
		return r;
	}

	/// <summary>
	/// Clears every node that was touched, then the last-ticked and context markers. The lastTicked
	/// integer itself is left as it is.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Resetting during traversal would clear idx and init fields that the running Tick methods
		// still read, so the request is only recorded here.
		if(tickActive){
			resetRequest = true;
			return;}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	}

	/// <summary>
	/// Maps an action id to its forwards. When init is true and an init forward exists and returns
	/// Failure, the leaf fails without being ticked. Otherwise the tick forward is used, or the
	/// sender's agent Tick if there is none. For example, id 9 with init true and no forwards set
	/// goes straight to sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 7: // SEEK TARGET ACTION (SeekTargetAction)
			if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure){ result = Behave.Runtime.BehaveResult.Failure; break; }
			if(ATFSeekTarget != null){ result = ATFSeekTarget(sender); }
			else{ result = sender.ActiveAgent.Tick(sender); }
			break;
		case 9: // START ANIMATION ACTION (StartAnimationAction)
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure){ result = Behave.Runtime.BehaveResult.Failure; break; }
			if(ATFStartAnimation != null){ result = ATFStartAnimation(sender); }
			else{ result = sender.ActiveAgent.Tick(sender); }
			break;
		case 11: // STOP ACTION (StopAction)
			if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure){ result = Behave.Runtime.BehaveResult.Failure; break; }
			if(ATFStop != null){ result = ATFStop(sender); }
			else{ result = sender.ActiveAgent.Tick(sender); }
			break;
		case 2: // ATTACK ACTION (AttackAction)
			if(init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure){ result = Behave.Runtime.BehaveResult.Failure; break; }
			if(ATFAttack != null){ result = ATFAttack(sender); }
			else{ result = sender.ActiveAgent.Tick(sender); }
			break;
		// Only ids 2, 7, 9 and 11 are handled; any other id is logged and reported as Failure.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure; break;
		}
		// The id and parameters are cleared after the call, so ActiveStringParameter and
		// ActiveFloatParameter are only meaningful while a forward or the agent is running.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// If a reset forward is set for the id, it takes the place of the agent's Reset. That path
	/// returns early and clears only activeID, leaving the string and float parameters as they
	/// were.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 7: // SEEK TARGET ACTION (SeekTargetAction)
			if(ARFSeekTarget != null){ ARFSeekTarget(sender); activeID = -1; return; }
			break;
		case 9: // START ANIMATION ACTION (StartAnimationAction)
			if(ARFStartAnimation != null){ ARFStartAnimation(sender); activeID = -1; return; }
			break;
		case 11: // STOP ACTION (StopAction)
			if(ARFStop != null){ ARFStop(sender); activeID = -1; return; }
			break;
		case 2: // ATTACK ACTION (AttackAction)
			if(ARFAttack != null){ ARFAttack(sender); activeID = -1; return; }
			break;
		}
		// This line is reached for ids that have no reset forward and also for unknown ids, which
		// fall out of the switch without matching a case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	// Anchor methods

	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Returns false for any id that is not one of the four action ids, and leaves all
		// delegates unchanged in that case. Passing null clears that action's init forward.
		switch(id)
		{
		case 7: // SEEK TARGET ACTION (SeekTargetAction)
			AIFSeekTarget = init; break;
		case 9: // START ANIMATION ACTION (StartAnimationAction)
			AIFStartAnimation = init; break;
		case 11: // STOP ACTION (StopAction)
			AIFStop = init; break;
		case 2: // ATTACK ACTION (AttackAction)
			AIFAttack = init; break;
		default: return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case 7: // SEEK TARGET ACTION (SeekTargetAction)
			ATFSeekTarget = tick; break;
		case 9: // START ANIMATION ACTION (StartAnimationAction)
			ATFStartAnimation = tick; break;
		case 11: // STOP ACTION (StopAction)
			ATFStop = tick; break;
		case 2: // ATTACK ACTION (AttackAction)
			ATFAttack = tick; break;
		default: return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case 7: // SEEK TARGET ACTION (SeekTargetAction)
			ARFSeekTarget = reset; break;
		case 9: // START ANIMATION ACTION (StartAnimationAction)
			ARFStartAnimation = reset; break;
		case 11: // STOP ACTION (StopAction)
			ARFStop = reset; break;
		case 2: // ATTACK ACTION (AttackAction)
			ARFAttack = reset; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Binds forwards for all four actions by name through the base overload. A null target binds
	/// nothing and leaves any existing forwards in place.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null){
			ReflectForwards(target, 9, "StartAnimationAction");
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 7, "SeekTargetAction");
			ReflectForwards(target, 2, "AttackAction");}
	}

	/// <summary>
	/// These are null until set by the Set*Forward methods or by reflection; a null delegate makes
	/// TickAgent and ResetAgent fall back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	private Behave.Runtime.TickForward AIFStop = null;
	private Behave.Runtime.TickForward ATFStop = null;
	private Behave.Runtime.ResetForward ARFStop = null;
	private Behave.Runtime.TickForward AIFSeekTarget = null;
	private Behave.Runtime.TickForward ATFSeekTarget = null;
	private Behave.Runtime.ResetForward ARFSeekTarget = null;
	private Behave.Runtime.TickForward AIFAttack = null;
	private Behave.Runtime.TickForward ATFAttack = null;
	private Behave.Runtime.ResetForward ARFAttack = null;

	// Node: Sequence_0
	private int idx0 = 0;
	/// <summary>
	/// rstN is set whenever node N is ticked and cleared by its reset, so the guard in ResetN skips
	/// nodes that have nothing to undo.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// Root sequence of two children. idx0 keeps its position across ticks. Sequence_1 is ticked
	/// until it finishes, and Sequence_4 runs from the next call of Tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result = new Behave.Runtime.BehaveResult();
		switch(idx0)
		{
		case 0: result = Tick1(sender); break;
		case 1: result = Tick4(sender); break;
		// An index past the last child is treated as a finished sequence: the node resets and
		// reports Success.
		default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx0++;
			// Unlike Sequences 1 and 4, a successful first child here does not tick the next one
			// in the same pass. For example, after Sequence_1 succeeds, idx0 becomes 1 and Running
			// is returned.
			if(idx0 >= 2){Reset0(sender); return Behave.Runtime.BehaveResult.Success;}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets its children even if idx0 never reached them; their own rst flags decide whether
	/// anything is sent to the agent.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender){
		if(!rst0){ return; }
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}

	// Node: Sequence_1
	private int idx1 = 0;
	private bool rst1 = false;
	/// <summary>
	/// Ticks the walk animation, then the target seek called with float parameter 3.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = new Behave.Runtime.BehaveResult();
		switch(idx1)
		{
		case 0: result = Tick2(sender); break;
		case 1: result = Tick3(sender); break;
		default: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx1++;
			// When the child at index 0 succeeds, idx1 becomes 1 and the method calls itself, so
			// the seek is ticked in the same pass. Success of the second child makes idx1 equal 2,
			// which resets the node and returns Success.
			if(idx1 >= 2){Reset1(sender); return Behave.Runtime.BehaveResult.Success;}
			else if(idx1 - 1 == 0){ return Tick1(sender); }
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset1(Behave.Runtime.Tree sender){
		if(!rst1){ return; }
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	// Node: (9) Action_2 (StartAnimationAction)
	private bool init2 = true;
	private bool rst2 = false;
	/// <summary>
	/// Action leaf: on a call with init true, it asks the sender to start action 9 with parameter
	/// "walk", then records action 9 as last ticked.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = sender.TickAgent(9, init2, sender, "walk", 0);
		sender.LastTickedAction = 9;
		// init2 stays false only while the action reports Running. The next tick after a finish or
		// a reset therefore passes init true again, which lets the init forward run.
		init2 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset2(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Sends a reset for action 9 with the same parameters used for the tick. After a leaf succeeds
	/// or fails, the reset has already run and rst2 is false, so a later parent reset does not
	/// repeat it.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender){
		if(!rst2){ return; }
		init2 = true;
		sender.ResetAgent(9, sender, "walk", 0);
		rst2 = false;
	}

	// Node: (7) Action_3 (SeekTargetAction)
	private bool init3 = true;
	private bool rst3 = false;
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// The float parameter 3 reaches the handler through ActiveFloatParameter during this call.
		Behave.Runtime.BehaveResult result = sender.TickAgent(7, init3, sender, string.Empty, 3);
		sender.LastTickedAction = 7;
		init3 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset3(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender){
		if(!rst3){ return; }
		init3 = true;
		sender.ResetAgent(7, sender, string.Empty, 3);
		rst3 = false;
	}

	// Node: Sequence_4
	private int idx4 = 0;
	private bool rst4 = false;
	/// <summary>
	/// A three-step sequence: stop, priority-chosen animation, attack. The first two can both run
	/// in one pass.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result = new Behave.Runtime.BehaveResult();
		switch(idx4)
		{
		case 0: result = Tick5(sender); break;
		case 1: result = Tick6(sender); break;
		case 2: result = Tick13(sender); break;
		default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx4++;
			// For example, Stop succeeds, so idx4 becomes 1 and Tick4 recurses into the decorator
			// at once. If the decorator then succeeds, idx4 becomes 2, which is not the first
			// step, so Running is returned and Attack is ticked on the next pass. After Attack
			// succeeds, idx4 reaches 3 and the node resets and reports Success.
			if(idx4 >= 3){Reset4(sender); return Behave.Runtime.BehaveResult.Success;}
			else if(idx4 - 1 == 0){ return Tick4(sender); }
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets all three children and relies on their rst guards to skip the ones that were never
	/// ticked.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender){
		if(!rst4){ return; }
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset13(sender);
		rst4 = false;
	}

	// Node: (11) Action_5 (StopAction)
	private bool init5 = true;
	private bool rst5 = false;
	/// <summary>
	/// Action leaf for id 11 with no parameters; it only has to finish for Sequence_4 to move on.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = sender.TickAgent(11, init5, sender, string.Empty, 0);
		sender.LastTickedAction = 11;
		init5 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset5(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset5(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender){
		if(!rst5){ return; }
		init5 = true;
		sender.ResetAgent(11, sender, string.Empty, 0);
		rst5 = false;
	}

	// Node: Decorator_6 (priority selection)
	private bool init6 = true;
	private int idx6 = 0;
	private bool rst6 = false;
	/// <summary>
	/// Selects one of six animation children and sticks with that choice while it reports Running.
	/// A finish or a reset clears the choice for the next selection.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// The agent is only asked to choose when init6 is true, that is, on the first tick after a
		// reset. While the chosen child is Running, idx6 is reused as it is.
		if(init6){
			// The agent receives this fixed twelve-entry array and returns a value that is read as
			// PriorityType. PriorityOutput1 to PriorityOutput6 map to children 7 to 12.
			switch((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5 }))
			{
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1: idx6 = 7; break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2: idx6 = 8; break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput3: idx6 = 9; break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput4: idx6 = 10; break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput5: idx6 = 11; break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput6: idx6 = 12; break;
			// On Unknown or an unlisted value, the node fails straight away without calling
			// Reset6. Init6 is still true, so the next tick asks the agent again.
			case BLBehaviourLibraryFantasy.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// The result defaults to Failure, so an idx6 outside 7 to 12 makes the decorator fail and
		// reset.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch(idx6)
		{
		case 7: result = Tick7(sender); break;
		case 8: result = Tick8(sender); break;
		case 9: result = Tick9(sender); break;
		case 10: result = Tick10(sender); break;
		case 11: result = Tick11(sender); break;
		case 12: result = Tick12(sender); break;
		}
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset6(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
		// Clearing init6 is what keeps the same child selected on later ticks.
		case Behave.Runtime.BehaveResult.Running:
			init6 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		return Behave.Runtime.BehaveResult.Failure;
	}

	/// <summary>
	/// Only the child that was actually ticked has rst set, so one ResetAgent call is made at most,
	/// for the selected animation.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender){
		if(!rst6){ return; }
		init6 = true;
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		rst6 = false;
	}

	// Node: (9) Action_7 (StartAnimationAction)
	private bool init7 = true;
	private bool rst7 = false;
	/// <summary>
	/// Action leaf for id 9 with parameter "shield_blow". Children 8 to 12 follow the same pattern,
	/// each with its own animation name.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result = sender.TickAgent(9, init7, sender, "shield_blow", 0);
		sender.LastTickedAction = 9;
		init7 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset7(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender){
		if(!rst7){ return; }
		init7 = true;
		sender.ResetAgent(9, sender, "shield_blow", 0);
		rst7 = false;
	}

	// Node: (9) Action_8 (StartAnimationAction)
	private bool init8 = true;
	private bool rst8 = false;
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = sender.TickAgent(9, init8, sender, "swing_right", 0);
		sender.LastTickedAction = 9;
		init8 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset8(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset8(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender){
		if(!rst8){ return; }
		init8 = true;
		sender.ResetAgent(9, sender, "swing_right", 0);
		rst8 = false;
	}

	// Node: (9) Action_9 (StartAnimationAction)
	private bool init9 = true;
	private bool rst9 = false;
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult result = sender.TickAgent(9, init9, sender, "swing_left", 0);
		sender.LastTickedAction = 9;
		init9 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset9(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset9(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset9(Behave.Runtime.Tree sender){
		if(!rst9){ return; }
		init9 = true;
		sender.ResetAgent(9, sender, "swing_left", 0);
		rst9 = false;
	}

	// Node: (9) Action_10 (StartAnimationAction)
	private bool init10 = true;
	private bool rst10 = false;
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult result = sender.TickAgent(9, init10, sender, "swing_down", 0);
		sender.LastTickedAction = 9;
		init10 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset10(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset10(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset10(Behave.Runtime.Tree sender){
		if(!rst10){ return; }
		init10 = true;
		sender.ResetAgent(9, sender, "swing_down", 0);
		rst10 = false;
	}

	// Node: (9) Action_11 (StartAnimationAction)
	private bool init11 = true;
	private bool rst11 = false;
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult result = sender.TickAgent(9, init11, sender, "jump_blow", 0);
		sender.LastTickedAction = 9;
		init11 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset11(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset11(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset11(Behave.Runtime.Tree sender){
		if(!rst11){ return; }
		init11 = true;
		sender.ResetAgent(9, sender, "jump_blow", 0);
		rst11 = false;
	}

	// Node: (9) Action_12 (StartAnimationAction)
	private bool init12 = true;
	private bool rst12 = false;
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult result = sender.TickAgent(9, init12, sender, "below_high_swing", 0);
		sender.LastTickedAction = 9;
		init12 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset12(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset12(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset12(Behave.Runtime.Tree sender){
		if(!rst12){ return; }
		init12 = true;
		sender.ResetAgent(9, sender, "below_high_swing", 0);
		rst12 = false;
	}

	// Node: (2) Action_13 (AttackAction)
	private bool init13 = true;
	private bool rst13 = false;
	/// <summary>
	/// Attack leaf with id 2 and no parameters. Its Success completes Sequence_4 and then the root
	/// sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult result = sender.TickAgent(2, init13, sender, string.Empty, 0);
		sender.LastTickedAction = 2;
		init13 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset13(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset13(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Sends the reset for action 2 with the same empty parameters as the tick, and only if the
	/// attack was ticked since the last reset.
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender){
		if(!rst13){ return; }
		init13 = true;
		sender.ResetAgent(2, sender, string.Empty, 0);
		rst13 = false;
	}
}
