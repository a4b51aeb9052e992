/*
 * Runs one fixed behaviour tree for an agent: a two-step root sequence whose steps are decorated
 * by ids 31 and 29, each wrapping its own two-step sequence of decorated calls into the subtree
 * objects ref4, ref6, ref10 and ref12. Tick stores the agent and data, walks the TickN methods,
 * and clears them again; progress between ticks lives in the idx, rst and init fields, and the
 * ResetN methods undo it. A Reset requested while a tick is running is deferred until Tick0
 * returns. Each decorator is evaluated through sender.TickAgent, which finds init, tick and reset
 * delegates by numeric id and otherwise falls back to the agent's own Tick or Reset. The same ids
 * appear in TickAgent, ResetAgent, the three forward setters and ReflectForwards, so an id added
 * in one place has to be added in all of them.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT40 : Behave.Runtime.Tree
{
	/// <summary>
	/// Builds a tree bound to an agent: calls Core.Init, then Init(agent), and only when
	/// reflectAgent is true passes the agent to ReflectForwards. The values assigned here are the
	/// same as the field initializers below.
	/// </summary>
	internal BTBehaviourLibraryPetsT40(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		ref4 = new BTBehaviourLibraryPetsT27();
		init5 = true;
		ref6 = new BTBehaviourLibraryPetsT32();
		init7 = true;
		init9 = true;
		ref10 = new BTBehaviourLibraryPetsT28();
		init11 = true;
		ref12 = new BTBehaviourLibraryPetsT33();
		Behave.Runtime.Core.Init();
		Init(agent);
		if (reflectAgent)
		{
		ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Overload that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT40(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// Id of the node most recently entered, set by SetActiveComponent; it stays -1 until the first
	/// tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id handled by the current TickAgent or ResetAgent call. Both methods set it back to -1 when
	/// they finish.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// Reset returns the last-ticked fields to Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it so that it can defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset call that arrives during a tick. Tick then runs Reset once Tick0 has
	/// returned.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init flag from the latest TickAgent call.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each initN flag stays true until decorator node N reports Running, so its next TickAgent
	/// call passes init=false. ResetN sets the flag back to true, so the init forward runs again on
	/// the first tick of the next run.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	/// <summary>
	/// The subtree objects ticked by leaf nodes 4, 6, 10 and 12 are created once and reused. Their
	/// state is cleared through Reset rather than by replacing them.
	/// </summary>
	private BTBehaviourLibraryPetsT27 ref4 = new BTBehaviourLibraryPetsT27();
	private bool init5 = true;
	private BTBehaviourLibraryPetsT32 ref6 = new BTBehaviourLibraryPetsT32();
	private bool init7 = true;
	private bool init9 = true;
	private BTBehaviourLibraryPetsT28 ref10 = new BTBehaviourLibraryPetsT28();
	private bool init11 = true;
	private BTBehaviourLibraryPetsT33 ref12 = new BTBehaviourLibraryPetsT33();
	/// <summary>
	/// Only calls Core.Init. No agent is bound and no forwards are reflected, so each id falls back
	/// to the agent until delegates are added through the Set...Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT40()
	{
		Behave.Runtime.Core.Init();
	}
	/// <summary>
	/// Reports the action enum type of this library.
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	/// <summary>
	/// Write-only setter that casts the int to ContextType without a range check. Reset returns the
	/// field to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	/// <summary>
	/// A constant, the same for every instance.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 3f;
		}
	}
	/// <summary>
	/// Taken from the stringParameter of TickAgent or ResetAgent. TickAgent empties it before
	/// returning.
	/// </summary>
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	/// <summary>
	/// Float counterpart of ActiveStringParameter. TickAgent sets it back to 0 before returning.
	/// </summary>
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}
	/// <summary>
	/// ActiveAgent and ActiveData hold values only during Tick or Reset; both methods set them back
	/// to null before returning.
	/// </summary>
	public override Behave.Runtime.IAgent ActiveAgent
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
	/// Both last-ticked setters cast the int to their own enum and also write the shared lastTicked
	/// field, so lastTicked holds whichever was set most recently. Decorator nodes in this tree set
	/// LastTickedDecorator on the sender right after each decorator tick.
	/// </summary>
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
	/// <summary>
	/// ToString also returns this name.
	/// </summary>
	public override string Name
	{
		get
		{
			return "FLYING/MobInRange";
		}
	}
	public override string ToString()
	{
		return Name;
	}
	/// <summary>
	/// The id (0 to 12) of the node most recently entered, or -1 before any tick. It is not cleared
	/// when a tick ends.
	/// </summary>
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	/// <summary>
	/// Non-null only while the active component is 4, 6, 10 or 12.
	/// </summary>
	public override Behave.Runtime.Tree ActiveReferenceTree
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
	/// Always reports true; the setter discards the value.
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
	/// Records the node id and selects the matching subtree for leaf ids 4, 6, 10 and 12; every
	/// other id clears the reference. Example: Tick3 passes 3, which leaves the reference null,
	/// then Tick4 passes 4, which selects ref4.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id) {
			case 4: activeReferenceTree = ref4; break;
			case 6: activeReferenceTree = ref6; break;
			case 10: activeReferenceTree = ref10; break;
			case 12: activeReferenceTree = ref12; break;
			default: activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// One evaluation pass. tickActive is raised around Tick0 so that any Reset made during the
	/// pass is only queued, and the queued reset then runs with the same agent, sender and data.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result0 = Tick0(sender);
		// Cleared before the deferred reset, which sets them again for its own duration.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result0;
	}
	/// <summary>
	/// Clears node progress through Reset0, then returns the context and last-ticked enums to
	/// Unknown. Reset0 does nothing unless node 0 was ticked since the last reset, because rst0
	/// guards it.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// During a tick only the request is recorded; Tick calls this method again after Tick0
		// returns.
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches an action or decorator id to its delegates. When init is true and a registered
	/// init forward returns Failure, the result is Failure and the tick forward is skipped.
	/// Otherwise the tick forward's result is used if one is registered, or else
	/// sender.ActiveAgent.Tick(sender). An init forward that returns Success or Running does not
	/// affect the result. Example: for id 31 with init=true, if the init forward returns Success
	/// and no tick forward is set, the result is the agent's Tick result.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result1 = Behave.Runtime.BehaveResult.Success;
		// The id, init flag and parameters are readable through the Active properties while the
		// delegates run. They are cleared after the switch.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			// The action ids (1 to 25) and the decorator ids (28 to 39) all follow the same
			// three-step pattern; only the delegate fields differ.
			case 20:
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFStartAnimation != null) {
					result1 = ATFStartAnimation(sender);
				}
				else
				{
					// The fallback uses the sender's agent, not this tree's activeAgent field.
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 14:
				if(init && AIFJump != null && AIFJump(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFJump != null) {
					result1 = ATFJump(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 11:
				if(init && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFFly != null) {
					result1 = ATFFly(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 7:
				if(init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFDragonSeekTarget != null) {
					result1 = ATFDragonSeekTarget(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 9:
				if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFEvadeTarget != null) {
					result1 = ATFEvadeTarget(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 19:
				if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFSeekTarget != null) {
					result1 = ATFSeekTarget(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 23:
				if(init && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFStopFlying != null) {
					result1 = ATFStopFlying(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 22:
				if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFStop != null) {
					result1 = ATFStop(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 25:
				if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFWait != null) {
					result1 = ATFWait(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 1:
				if(init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFAttack != null) {
					result1 = ATFAttack(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 8:
				if(init && AIFEnableBreath != null && AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFEnableBreath != null) {
					result1 = ATFEnableBreath(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 12:
				if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFFlyRandomDir != null) {
					result1 = ATFFlyRandomDir(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 13:
				if(init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFFlyRandomDirHorisontal != null) {
					result1 = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 34:
				if(init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfTargetHigh != null) {
					result1 = DTFIfTargetHigh(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 28:
				if(init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFDuration != null) {
					result1 = DTFDuration(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 30:
				if(init && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfGrounded != null) {
					result1 = DTFIfGrounded(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 33:
				if(init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfRandom != null) {
					result1 = DTFIfRandom(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 37:
				if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFWhileHealth != null) {
					result1 = DTFWhileHealth(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 39:
				if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFWhileNotHealth != null) {
					result1 = DTFWhileNotHealth(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 31:
				if(init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfNotFlying != null) {
					result1 = DTFIfNotFlying(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 29:
				if(init && DIFIfFlying != null && DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure) {
					result1 = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfFlying != null) {
					result1 = DTFIfFlying(sender);
				}
				else
				{
					result1 = sender.ActiveAgent.Tick(sender);
				}
				break;
			// An id with no case logs an error and returns Failure.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result1 = Behave.Runtime.BehaveResult.Failure;
				break;
		
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result1;
	}
	/// <summary>
	/// If a reset forward is registered for the id, it is called and the method returns at once.
	/// Otherwise, including for ids that have no case, sender.ActiveAgent.Reset(sender) is called
	/// and the id and parameters are cleared. Unlike TickAgent, this method logs nothing for an
	/// unknown id.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 20:
				if(ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 14:
				if(ARFJump != null) {
					ARFJump(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 11:
				if(ARFFly != null) {
					ARFFly(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 7:
				if(ARFDragonSeekTarget != null) {
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 9:
				if(ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 19:
				if(ARFSeekTarget != null) {
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 23:
				if(ARFStopFlying != null) {
					ARFStopFlying(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 22:
				if(ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 25:
				if(ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 1:
				if(ARFAttack != null) {
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 8:
				if(ARFEnableBreath != null) {
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
				else
				break;
			
			case 12:
				if(ARFFlyRandomDir != null) {
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 13:
				if(ARFFlyRandomDirHorisontal != null) {
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 34:
				if(DRFIfTargetHigh != null) {
					DRFIfTargetHigh(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 28:
				if(DRFDuration != null) {
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 30:
				if(DRFIfGrounded != null) {
					DRFIfGrounded(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 33:
				if(DRFIfRandom != null) {
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 37:
				if(DRFWhileHealth != null) {
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 39:
				if(DRFWhileNotHealth != null) {
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 31:
				if(DRFIfNotFlying != null) {
					DRFIfNotFlying(sender);
					activeID = -1;
					return;
				}
				else
				break;
			case 29:
				if(DRFIfFlying != null) {
					DRFIfFlying(sender);
					activeID = -1;
					return;
				}
				else
				break;
		
		}
		// Reached when no reset forward ran for the id.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// Stores the init delegate for a known id, replacing any earlier one; storing null removes the
	/// init check for that id in TickAgent. An unknown id stores nothing and returns false.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id) {
			case 20:
				AIFStartAnimation = init;
				break;
			case 14:
				AIFJump = init;
				break;
			case 11:
				AIFFly = init;
				break;
			case 7:
				AIFDragonSeekTarget = init;
				break;
			case 9:
				AIFEvadeTarget = init;
				break;
			case 19:
				AIFSeekTarget = init;
				break;
			case 23:
				AIFStopFlying = init;
				break;
			case 22:
				AIFStop = init;
				break;
			case 25:
				AIFWait = init;
				break;
			case 1:
				AIFAttack = init;
				break;
			case 8:
				AIFEnableBreath = init;
				break;
			
			case 12:
				AIFFlyRandomDir = init;
				break;
			case 13:
				AIFFlyRandomDirHorisontal = init;
				break;
			case 34:
				DIFIfTargetHigh = init;
				break;
			case 28:
				DIFDuration = init;
				break;
			case 30:
				DIFIfGrounded = init;
				break;
			case 33:
				DIFIfRandom = init;
				break;
			case 37:
				DIFWhileHealth = init;
				break;
			case 39:
				DIFWhileNotHealth = init;
				break;
			case 31:
				DIFIfNotFlying = init;
				break;
			case 29:
				DIFIfFlying = init;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same pattern as SetInitForward for tick delegates. A null delegate makes TickAgent fall back
	/// to the agent's Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id) {
			case 20:
				ATFStartAnimation = tick;
				break;
			case 14:
				ATFJump = tick;
				break;
			case 11:
				ATFFly = tick;
				break;
			case 7:
				ATFDragonSeekTarget = tick;
				break;
			case 9:
				ATFEvadeTarget = tick;
				break;
			case 19:
				ATFSeekTarget = tick;
				break;
			case 23:
				ATFStopFlying = tick;
				break;
			case 22:
				ATFStop = tick;
				break;
			case 25:
				ATFWait = tick;
				break;
			case 1:
				ATFAttack = tick;
				break;
			case 8:
				ATFEnableBreath = tick;
				break;
			
			case 12:
				ATFFlyRandomDir = tick;
				break;
			case 13:
				ATFFlyRandomDirHorisontal = tick;
				break;
			case 34:
				DTFIfTargetHigh = tick;
				break;
			case 28:
				DTFDuration = tick;
				break;
			case 30:
				DTFIfGrounded = tick;
				break;
			case 33:
				DTFIfRandom = tick;
				break;
			case 37:
				DTFWhileHealth = tick;
				break;
			case 39:
				DTFWhileNotHealth = tick;
				break;
			case 31:
				DTFIfNotFlying = tick;
				break;
			case 29:
				DTFIfFlying = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same pattern for reset delegates. A null delegate makes ResetAgent fall back to the agent's
	/// Reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id) {
			case 20:
				ARFStartAnimation = reset;
				break;
			case 14:
				ARFJump = reset;
				break;
			case 11:
				ARFFly = reset;
				break;
			case 7:
				ARFDragonSeekTarget = reset;
				break;
			case 9:
				ARFEvadeTarget = reset;
				break;
			case 19:
				ARFSeekTarget = reset;
				break;
			case 23:
				ARFStopFlying = reset;
				break;
			case 22:
				ARFStop = reset;
				break;
			case 25:
				ARFWait = reset;
				break;
			case 1:
				ARFAttack = reset;
				break;
			case 8:
				ARFEnableBreath = reset;
				break;
			
			case 12:
				ARFFlyRandomDir = reset;
				break;
			case 13:
				ARFFlyRandomDirHorisontal = reset;
				break;
			case 34:
				DRFIfTargetHigh = reset;
				break;
			case 28:
				DRFDuration = reset;
				break;
			case 30:
				DRFIfGrounded = reset;
				break;
			case 33:
				DRFIfRandom = reset;
				break;
			case 37:
				DRFWhileHealth = reset;
				break;
			case 39:
				DRFWhileNotHealth = reset;
				break;
			case 31:
				DRFIfNotFlying = reset;
				break;
			case 29:
				DRFIfFlying = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// For a non-null target, calls the three-argument ReflectForwards once per id with that id's
	/// name. The ids listed are the same ones the setters accept, and a null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		
		if(target != null)
		{
			ReflectForwards(target, 20, "StartAnimationAction");
			ReflectForwards(target, 14, "JumpAction");
			ReflectForwards(target, 11, "FlyAction");
			ReflectForwards(target, 7, "DragonSeekTargetAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 19, "SeekTargetAction");
			ReflectForwards(target, 23, "StopFlyingAction");
			ReflectForwards(target, 22, "StopAction");
			ReflectForwards(target, 25, "WaitAction");
			ReflectForwards(target, 1, "AttackAction");
			ReflectForwards(target, 8, "EnableBreathAction");
			
			ReflectForwards(target, 12, "FlyRandomDirAction");
			ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 34, "IfTargetHighDecorator");
			ReflectForwards(target, 28, "DurationDecorator");
			ReflectForwards(target, 30, "IfGroundedDecorator");
			ReflectForwards(target, 33, "IfRandomDecorator");
			ReflectForwards(target, 37, "WhileHealthDecorator");
			ReflectForwards(target, 39, "WhileNotHealthDecorator");
			ReflectForwards(target, 31, "IfNotFlyingDecorator");
			ReflectForwards(target, 29, "IfFlyingDecorator");
		}
	}
	
	/// <summary>
	/// Each id has an init, a tick and a reset delegate. All start null, and are set through
	/// SetInitForward, SetTickForward and SetResetForward; while one is null, that step falls back
	/// to the agent or is skipped.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	
	private Behave.Runtime.TickForward AIFJump = null;
	private Behave.Runtime.TickForward ATFJump = null;
	private Behave.Runtime.ResetForward ARFJump = null;
	
	private Behave.Runtime.TickForward AIFFly = null;
	private Behave.Runtime.TickForward ATFFly = null;
	private Behave.Runtime.ResetForward ARFFly = null;
	
	private Behave.Runtime.TickForward AIFDragonSeekTarget = null;
	private Behave.Runtime.TickForward ATFDragonSeekTarget = null;
	private Behave.Runtime.ResetForward ARFDragonSeekTarget = null;
	
	private Behave.Runtime.TickForward AIFEvadeTarget = null;
	private Behave.Runtime.TickForward ATFEvadeTarget = null;
	private Behave.Runtime.ResetForward ARFEvadeTarget = null;
	
	private Behave.Runtime.TickForward AIFSeekTarget = null;
	private Behave.Runtime.TickForward ATFSeekTarget = null;
	private Behave.Runtime.ResetForward ARFSeekTarget = null;
	
	private Behave.Runtime.TickForward AIFStopFlying = null;
	private Behave.Runtime.TickForward ATFStopFlying = null;
	private Behave.Runtime.ResetForward ARFStopFlying = null;
	
	private Behave.Runtime.TickForward AIFStop = null;
	private Behave.Runtime.TickForward ATFStop = null;
	private Behave.Runtime.ResetForward ARFStop = null;
	
	private Behave.Runtime.TickForward AIFWait = null;
	private Behave.Runtime.TickForward ATFWait = null;
	private Behave.Runtime.ResetForward ARFWait = null;
	
	private Behave.Runtime.TickForward AIFAttack = null;
	private Behave.Runtime.TickForward ATFAttack = null;
	private Behave.Runtime.ResetForward ARFAttack = null;
	
	private Behave.Runtime.TickForward AIFEnableBreath = null;
	private Behave.Runtime.TickForward ATFEnableBreath = null;
	private Behave.Runtime.ResetForward ARFEnableBreath = null;
	
	
	private Behave.Runtime.TickForward AIFFlyRandomDir = null;
	private Behave.Runtime.TickForward ATFFlyRandomDir = null;
	private Behave.Runtime.ResetForward ARFFlyRandomDir = null;
	
	private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal = null;
	private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal = null;
	private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal = null;
	
	/// <summary>
	/// Delegates for the decorator ids 28 to 39, laid out the same way as the action ones.
	/// </summary>
	private Behave.Runtime.TickForward DIFIfTargetHigh = null;
	private Behave.Runtime.TickForward DTFIfTargetHigh = null;
	private Behave.Runtime.ResetForward DRFIfTargetHigh = null;
	
	private Behave.Runtime.TickForward DIFDuration = null;
	private Behave.Runtime.TickForward DTFDuration = null;
	private Behave.Runtime.ResetForward DRFDuration = null;
	
	private Behave.Runtime.TickForward DIFIfGrounded = null;
	private Behave.Runtime.TickForward DTFIfGrounded = null;
	private Behave.Runtime.ResetForward DRFIfGrounded = null;
	
	private Behave.Runtime.TickForward DIFIfRandom = null;
	private Behave.Runtime.TickForward DTFIfRandom = null;
	private Behave.Runtime.ResetForward DRFIfRandom = null;
	
	private Behave.Runtime.TickForward DIFWhileHealth = null;
	private Behave.Runtime.TickForward DTFWhileHealth = null;
	private Behave.Runtime.ResetForward DRFWhileHealth = null;
	
	private Behave.Runtime.TickForward DIFWhileNotHealth = null;
	private Behave.Runtime.TickForward DTFWhileNotHealth = null;
	private Behave.Runtime.ResetForward DRFWhileNotHealth = null;
	
	private Behave.Runtime.TickForward DIFIfNotFlying = null;
	private Behave.Runtime.TickForward DTFIfNotFlying = null;
	private Behave.Runtime.ResetForward DRFIfNotFlying = null;
	
	private Behave.Runtime.TickForward DIFIfFlying = null;
	private Behave.Runtime.TickForward DTFIfFlying = null;
	private Behave.Runtime.ResetForward DRFIfFlying = null;
	
	
	
	/// <summary>
	/// Root sequence (node 0): runs node 1 and then node 7, one child per tick, with idx0 marking
	/// the current child. A child Success advances idx0 and returns Running until both children
	/// have succeeded, so a full pass takes at least two ticks. Tick 1: node 1 succeeds, idx0
	/// becomes 1 and the result is Running. Tick 2: node 7 succeeds, idx0 becomes 2, Reset0 runs
	/// and the result is Success. A child Failure resets the sequence and fails; a child Running is
	/// passed through.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Marks node 0 as run, so that Reset0 will actually reset it.
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result2;
		switch(idx0)
		{
			case 0:
				result2 = Tick1(sender);
				break;
			case 1:
				result2 = Tick7(sender);
				break;
			// Reached only when idx0 is outside 0 to 1; Reset0 puts it back to 0.
			default:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch(result2)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the sequence and both children only if node 0 ran since its last reset. Each child is
	/// also guarded by its own rst flag, so calling this repeatedly touches nothing twice.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset7(sender);
		rst0 = false;
	}
	/// <summary>
	/// The child that the next tick of node 0 resumes.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool rst1 = false;
	/// <summary>
	/// Decorator node 1 wraps sequence node 2 using decorator id 31 with no parameters. On
	/// decorator Success it runs the child and returns the child's result, resetting when the child
	/// completes. On decorator Failure it resets and returns Success, so the parent moves on
	/// instead of failing. On any other result it still ticks the child, resets only the child when
	/// it completes, and reports Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// The call goes through sender.TickAgent, so the delegates consulted are those of the
		// sender tree. That is this tree only when it is ticked with itself as the sender.
		Behave.Runtime.BehaveResult result4 = sender.TickAgent(31, init1, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 31;
		switch(result4)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset1(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset1(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						// init1 turns false only when the node stays Running, so the init forward
						// for id 31 runs just on the first tick of each run.
						init1 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			// Example: decorator 31 fails on the first tick, so node 1 returns Success, node 0
			// sets idx0 to 1 and returns Running, and node 7 runs on the next tick.
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						// Only the child sequence is reset here; node 1 stays marked as run and
						// decorator 31 is not reset.
						Reset2(sender);
						break;
				}
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets init1 back to true, resets decorator 31 through sender.ResetAgent with the same empty
	/// parameters used to tick it, then resets the child sequence.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(31, sender, string.Empty, 0.0f);
		Reset2(sender);
		rst1 = false;
	}
	private bool rst2 = false;
	private int idx2 = 0;
	/// <summary>
	/// Sequence node 2 under decorator node 1 runs node 3 and then node 5, stepping one child per
	/// tick exactly like node 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result7;
		switch(idx2)
		{
			case 0:
				result7 = Tick3(sender);
				break;
			case 1:
				result7 = Tick5(sender);
				break;
			default:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch(result7)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx2++;
				if(idx2 >= 2)
				{
					Reset2(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		rst2 = false;
	}
	private bool rst3 = false;
	private bool rst4 = false;
	/// <summary>
	/// Decorator node 3 uses id 37 with float parameter 0.2 and wraps the subtree at node 4; its
	/// branches work as in node 1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// The 0.2 goes in as floatParameter, so the decorator's delegates can read it through
		// ActiveFloatParameter while they run.
		Behave.Runtime.BehaveResult result10 = sender.TickAgent(37, init3, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 37;
		switch(result10)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init3 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch(Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset4(sender);
						break;
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// The reset passes the same 0.2 to ResetAgent that the tick used.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(37, sender, string.Empty, 0.2f);
		Reset4(sender);
		rst3 = false;
	}
	/// <summary>
	/// Leaf node 4 ticks ref4 with the sender's agent and data and passes the sender on, so ids
	/// inside the subtree are dispatched by the same tree. Success or Failure resets the subtree;
	/// Running leaves its state for the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result13 = ref4.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(result13)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ref4 only if node 4 ran since the last reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		ref4.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst4 = false;
	}
	private bool rst5 = false;
	private bool rst6 = false;
	/// <summary>
	/// Decorator node 5 uses id 39 with 0.2 around the subtree at node 6; its branches work as in
	/// node 1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result16 = sender.TickAgent(39, init5, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 39;
		switch(result16)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset5(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset5(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init5 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch(Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(39, sender, string.Empty, 0.2f);
		Reset6(sender);
		rst5 = false;
	}
	/// <summary>
	/// Leaf node 6 drives ref6 in the same way node 4 drives ref4.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result19 = ref6.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(result19)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		ref6.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst6 = false;
	}
	private bool rst7 = false;
	private bool rst8 = false;
	/// <summary>
	/// Decorator node 7, the second child of the root, uses id 29 with no parameters around
	/// sequence node 8. A Failure from id 29 makes node 7 succeed, which completes the root
	/// sequence: idx0 goes from 1 to 2, Reset0 runs, and Tick returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result22 = sender.TickAgent(29, init7, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 29;
		switch(result22)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset7(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset7(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init7 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch(Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(29, sender, string.Empty, 0.0f);
		Reset8(sender);
		rst7 = false;
	}
	private bool rst9 = false;
	private bool rst10 = false;
	private int idx8 = 0;
	/// <summary>
	/// Sequence node 8 runs node 9 and then node 11. It mirrors node 2, but its leaves drive ref10
	/// and ref12 instead of ref4 and ref6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result25;
		switch(idx8)
		{
			case 0:
				result25 = Tick9(sender);
				break;
			case 1:
				result25 = Tick11(sender);
				break;
			default:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch(result25)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx8++;
				if(idx8 >= 2)
				{
					Reset8(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}
	/// <summary>
	/// Decorator node 9 uses the same id 37 and 0.2 as node 3 but has its own init9 and rst9 flags,
	/// so its first-tick and reset state are tracked apart from node 3's.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult result28 = sender.TickAgent(37, init9, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 37;
		switch(result28)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick10(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init9 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch(Tick10(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset10(sender);
						break;
				}
				init9 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(37, sender, string.Empty, 0.2f);
		Reset10(sender);
		rst9 = false;
	}
	/// <summary>
	/// Leaf node 10 drives ref10 in the same way node 4 drives ref4.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult result31 = ref10.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(result31)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(!rst10)
		{
			return;
		}
		ref10.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst10 = false;
	}
	private bool rst11 = false;
	private bool rst12 = false;
	/// <summary>
	/// Decorator node 11 uses id 39 with 0.2, like node 5, and wraps node 12 with separate flags.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult result34 = sender.TickAgent(39, init11, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 39;
		switch(result34)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick12(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset11(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset11(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init11 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch(Tick12(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset12(sender);
						break;
				}
				init11 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if(!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(39, sender, string.Empty, 0.2f);
		Reset12(sender);
		rst11 = false;
	}
	/// <summary>
	/// Leaf node 12, the last node of the tree, drives ref12.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult result37 = ref12.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(result37)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reached from Reset11, and from node 11's Running branch when the subtree completes.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if(!rst12)
		{
			return;
		}
		ref12.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst12 = false;
	}
}
