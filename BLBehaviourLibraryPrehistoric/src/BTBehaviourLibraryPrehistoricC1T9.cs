/*
 * Runs a behaviour tree that picks one of three branches by priority and then steps through that
 * branch's leaves in a fixed order. The three branches are: Stop, StartAnimation "Idle", Wait,
 * EnableBreath "True", Wait, EnableBreath "False", StartAnimation "Stand"; or Stop, StartAnimation
 * "Stand", Wait; or Stop, StartAnimation "Walk", then WalkRandomDir repeated under the Duration
 * decorator. Leaves do not call the agent directly. They call sender.TickAgent and
 * sender.ResetAgent with a numeric id. TickAgent routes the id to delegates bound by
 * ReflectForwards or by the Set*Forward overloads, and falls back to agent.Tick or agent.Reset
 * when none is bound. The init and rst flags and the idx cursors keep state between ticks, so a
 * node that returned Running resumes where it stopped, and each ResetN call only reaches nodes
 * ticked since their last reset.
 */
#pragma warning disable 109
using System;
using Behave.Runtime;

/// <summary>
/// Overrides the tick, reset and forward-registration members of Behave.Runtime.Tree. The private
/// TickN/ResetN pairs are the tree's nodes, and their numbers N are separate from the action ids
/// (1, 2, 3, 4, 13, 20) they pass to TickAgent; for example, Tick2 passes id 1.
/// </summary>
public class BTBehaviourLibraryPrehistoricC1T9 : Behave.Runtime.Tree
{
	#region Properties
	/// <summary>
	/// Returns the context captured from the sender at the start of the latest Tick, as an int.
	/// Reset sets it back to ContextType.Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int)this.activeContext; } }
	private int activeComponent = -1;
	private int activeID = -1;
	/// <summary>
	/// Set from Resources.Time at the start of every Tick call.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// A constant 3.0 reported to the runtime as this tree's frequency.
	/// </summary>
	public override float Frequency { get { return 3.0f; } }
	/// <summary>
	/// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was written most
	/// recently, because both setters write it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Every action leaf writes this on the sender right after its TickAgent call; for example,
	/// Tick7 writes 4. The setter keeps the enum copy and the shared lastTicked int in step.
	/// </summary>
	public override int LastTickedAction { set { this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }
	/// <summary>
	/// Starts as Unknown and is put back to Unknown by Reset.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	/// <summary>
	/// Only Tick3 writes this, with id 20, right after ticking the decorator.
	/// </summary>
	public override int LastTickedDecorator { set { this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; } }
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// Fixed tree name, which ToString also returns.
	/// </summary>
	public override string Name { get { return "FLYING.DragonWander"; } }
	public override string ToString() { return this.Name; }
	#endregion
	
	#region Methods
	/// <summary>
	/// Exposes the init flag of the TickAgent call in progress. m_Init is not cleared when the call
	/// returns, so between calls it keeps the last value passed in.
	/// </summary>
	public override bool TickInit { get { return this.m_Init; } }
	/// <summary>
	/// This tree carries no asset data, so the property is always null.
	/// </summary>
	public override object AssetData { get { return null; } }
	#endregion
	
	#region Fields
	/// <summary>
	/// Copied from sender.ActiveContext in Tick. When another tree is the sender, this reflects
	/// that tree's context.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ContextType activeContext;
	/// <summary>
	/// Written at the start of every TickAgent call and read back through TickInit.
	/// </summary>
	private bool m_Init;
	/// <summary>
	/// Forward slots for id 1. Two TickForward/TickForwardShort slots are consulted when init is
	/// true, three tick slots (full, short, property) decide the result, and three reset slots are
	/// used by ResetAgent. All start null, which makes TickAgent and ResetAgent fall back to the
	/// agent. The same eight-slot layout repeats below for ids 2, 3, 4, 13 and 20.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForwardShort AIFSStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.TickForwardShort ATFSStartAnimation;
	private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
	private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
	/// <summary>
	/// Slots for id 2, ticked by Tick4 inside the Duration decorator. ReflectForwards fills them
	/// from the WalkRandomDir members.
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
	/// Slots for id 3, ticked by the first leaf of each branch (Tick1, Tick6, Tick10).
	/// ReflectForwards fills them from the Stop members.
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
	/// Slots for id 4, used by Tick7, Tick12 and Tick15 with float parameters 6.5, 1.5 and 1.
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
	/// Slots for id 13, used by Tick14 and Tick16 with string parameters "True" and "False".
	/// </summary>
	private Behave.Runtime.TickForward AIFEnableBreath;
	private Behave.Runtime.TickForwardShort AIFSEnableBreath;
	private Behave.Runtime.TickForward ATFEnableBreath;
	private Behave.Runtime.TickForwardShort ATFSEnableBreath;
	private Behave.Runtime.TickForwardProperty ATFPEnableBreath;
	private Behave.Runtime.ResetForward ARFEnableBreath;
	private Behave.Runtime.ResetForwardShort ARFSEnableBreath;
	private Behave.Runtime.ResetForwardProperty ARFPEnableBreath;
	/// <summary>
	/// Slots for the decorator id 20, used only by Tick3 with float parameter 2. ReflectForwards
	/// looks these up under the Decorator suffix instead of Action.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForwardShort DIFSDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.TickForwardShort DTFSDuration;
	private Behave.Runtime.TickForwardProperty DTFPDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.ResetForwardShort DRFSDuration;
	private Behave.Runtime.ResetForwardProperty DRFPDuration;
	/// <summary>
	/// Index of the next child of the three-child sequence Tick0, from 0 to 2. Reset0 puts it back
	/// to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// True once Tick0 has run since the last Reset0. Reset0 returns at once while it is false, so
	/// resetting a branch that never ran issues no ResetAgent calls.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// For a leaf, this flag tells the next TickAgent call to run the init forward. It starts true,
	/// is set false while the leaf returns Running, and Reset1 restores it. The other leaf
	/// initN/rstN pairs below follow the same pattern.
	/// </summary>
	private bool init1 = true;
	private bool rst1;
	private bool init2 = true;
	private bool rst2;
	private bool init3 = true;
	private bool rst3;
	private bool init4 = true;
	private bool rst4;
	/// <summary>
	/// Index of the next child of the seven-child sequence Tick5, from 0 to 6.
	/// </summary>
	private int idx5;
	private bool rst5;
	private bool init6 = true;
	private bool rst6;
	private bool init7 = true;
	private bool rst7;
	private bool init8 = true;
	private bool rst8;
	/// <summary>
	/// Index of the next child of the three-child sequence Tick9, from 0 to 2.
	/// </summary>
	private int idx9;
	private bool rst9;
	private bool init10 = true;
	private bool rst10;
	private bool init11 = true;
	private bool rst11;
	private bool init12 = true;
	private bool rst12;
	/// <summary>
	/// Branch key chosen by Tick13 from the priority result: 5, 9 or 0, matching the number of the
	/// sequence method it runs. Reset13 sets it to 0, but init13 is true again at that point, so
	/// the key is chosen afresh before it is next used.
	/// </summary>
	private int idx13;
	/// <summary>
	/// While true, the next Tick13 calls SelectTopPriority again. It is cleared while the chosen
	/// branch returns Running, so that branch keeps running across ticks without being chosen
	/// again.
	/// </summary>
	private bool init13 = true;
	private bool rst13;
	/// <summary>
	/// Flag pair for leaf Tick14, the EnableBreath "True" step of Tick5.
	/// </summary>
	private bool init14 = true;
	private bool rst14;
	private bool init15 = true;
	private bool rst15;
	/// <summary>
	/// Flag pair for leaf Tick16, the EnableBreath "False" step that follows the one-unit Wait in
	/// Tick5.
	/// </summary>
	private bool init16 = true;
	private bool rst16;
	private bool init17 = true;
	private bool rst17;
	#endregion

	#region Custom code
	#endregion
	
	#region Constructors
	/// <summary>
	/// Calls Core.Init before base.Init(agent). When reflectAgent is true, the agent itself is
	/// scanned by ReflectForwards, so its public Init/Tick/Reset...Action and ...Decorator members
	/// become the forwards for this tree.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T9(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent) { this.ReflectForwards(agent); }
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T9(Behave.Runtime.IAgent agent) : this(agent, true) {}
	#endregion

	/// <summary>
	/// Runs only Core.Init, skipping base.Init and ReflectForwards. Every forward slot stays null
	/// until a Set*Forward overload is called, so TickAgent falls back to the agent passed with
	/// each call.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T9()
	{
		Behave.Runtime.Core.Init();
	}

	#region Framework-specific code
	#region Base methods
	/// <summary>
	/// Ticks the whole tree once. It records the sender's context and the current time, runs the
	/// root node Tick13 and passes its result back to the caller.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Set some self-tracking fields
		this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType)sender.ActiveContext;
		// Only stored here; the node methods do not read it.
		this.lastTickTime = Behave.Runtime.Resources.Time;
		
		// Tick13 is the root; every branch and leaf is reached from it.
		Behave.Runtime.BehaveResult result = this.Tick13(agent, sender, data);
		// When the tree is its own sender, it resets itself after any result other than Running.
		// When another tree is the sender, this call does not reset it.
		if (result != Behave.Runtime.BehaveResult.Running && sender == this) { this.Reset(agent, sender, data); }
		
		return result;
	}
	
	/// <summary>
	/// Clears the tracking fields to Unknown and resets the root. Reset13 cascades down only
	/// through nodes whose rst flag is set, so calling Reset on an idle tree issues no ResetAgent
	/// calls.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		this.Reset13(agent, sender, data);
	}
	
	/// <summary>
	/// Runs one leaf by id. When init is true, the init forward runs first, and a Failure from it
	/// ends the call with Failure. Otherwise the first non-null tick forward decides the result,
	/// checked in the order full, short, property. If no tick forward is set for the id, or the id
	/// is not in the switch, the call falls back to agent.Tick(sender, init). An init forward
	/// without a tick forward still runs before that fallback.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		// activeID holds the id only for the length of the call. Every return path sets it back to
		// -1, so outside a dispatch it reads -1.
		this.activeID = id;
		this.m_Init = init;
		Behave.Runtime.BehaveResult result;
		// Example: Tick2 passes id 1 with "Walk" and init true on its first tick. That runs the id
		// 1 init forward, then the id 1 tick forward with stringParameter "Walk".
		switch (id)
		{
			case 1:
				if (init)
				{
					// The short init form receives only the sender, so stringParameter and
					// floatParameter never reach it.
					if (AIFStartAnimation != null) { if (this.AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
					else if (AIFSStartAnimation != null) { if (this.AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
				}
				// The property tick form is the property getter and takes no arguments. The
				// Set*Forward overloads keep only one tick slot non-null per id, so the order of
				// these checks rarely matters.
				if (ATFStartAnimation != null) { result = this.ATFStartAnimation(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
				else if (ATFSStartAnimation != null) { result = this.ATFSStartAnimation(sender); this.activeID = -1; return result; }
				else if (ATFPStartAnimation != null) { result = this.ATFPStartAnimation(); this.activeID = -1; return result; }
				// Falling out of the case means no tick forward is bound for this id, so control
				// goes to agent.Tick below.
				break;
			// Id 2 is the leaf inside the Duration decorator. It is ticked again on every tick
			// while the decorator reports Running.
			case 2:
				if (init)
				{
					if (AIFWalkRandomDir != null) { if (this.AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
					else if (AIFSWalkRandomDir != null) { if (this.AIFSWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
				}
				if (ATFWalkRandomDir != null) { result = this.ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
				else if (ATFSWalkRandomDir != null) { result = this.ATFSWalkRandomDir(sender); this.activeID = -1; return result; }
				else if (ATFPWalkRandomDir != null) { result = this.ATFPWalkRandomDir(); this.activeID = -1; return result; }
				break;
			// Id 3 is the first leaf of all three branches.
			case 3:
				if (init)
				{
					if (AIFStop != null) { if (this.AIFStop(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
					else if (AIFSStop != null) { if (this.AIFSStop(sender) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
				}
				if (ATFStop != null) { result = this.ATFStop(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
				else if (ATFSStop != null) { result = this.ATFSStop(sender); this.activeID = -1; return result; }
				else if (ATFPStop != null) { result = this.ATFPStop(); this.activeID = -1; return result; }
				break;
			// Id 4 is ticked by three leaves with different float parameters (6.5, 1.5, 1), which
			// reach only the full forms.
			case 4:
				if (init)
				{
					if (AIFWait != null) { if (this.AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
					else if (AIFSWait != null) { if (this.AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
				}
				if (ATFWait != null) { result = this.ATFWait(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
				else if (ATFSWait != null) { result = this.ATFSWait(sender); this.activeID = -1; return result; }
				else if (ATFPWait != null) { result = this.ATFPWait(); this.activeID = -1; return result; }
				break;
			// Id 13 is ticked by two leaves that differ only in their string parameter, "True" or
			// "False".
			case 13:
				if (init)
				{
					if (AIFEnableBreath != null) { if (this.AIFEnableBreath(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
					else if (AIFSEnableBreath != null) { if (this.AIFSEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
				}
				if (ATFEnableBreath != null) { result = this.ATFEnableBreath(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
				else if (ATFSEnableBreath != null) { result = this.ATFSEnableBreath(sender); this.activeID = -1; return result; }
				else if (ATFPEnableBreath != null) { result = this.ATFPEnableBreath(); this.activeID = -1; return result; }
				break;
			// Id 20 is the decorator. Its tick result is read by Tick3, not used as a leaf result.
			case 20:
				if (init)
				{
					if (DIFDuration != null) { if (this.DIFDuration(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
					else if (DIFSDuration != null) { if (this.DIFSDuration(sender) == Behave.Runtime.BehaveResult.Failure) { this.activeID = -1; return Behave.Runtime.BehaveResult.Failure; } }
				}
				if (DTFDuration != null) { result = this.DTFDuration(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
				else if (DTFSDuration != null) { result = this.DTFSDuration(sender); this.activeID = -1; return result; }
				else if (DTFPDuration != null) { result = this.DTFPDuration(); this.activeID = -1; return result; }
				break;
		}

		// Fallback for ids with no tick forward bound and for ids outside the switch. The init
		// flag is passed through so the agent can tell the first tick from later ones.
		result = agent.Tick(sender, init);
		this.activeID = -1;
		return result;
	}
	/// <summary>
	/// Resets one leaf by id. It calls the first non-null reset forward in the order full, short,
	/// property, and otherwise calls agent.Reset(sender). activeID is set for the duration, as in
	/// TickAgent.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		this.activeID = id;
		switch (id)
		{
			case 1:
				// A property reset forward is the property's setter, and it always receives
				// BehaveResult.Success here.
				if (ARFStartAnimation != null) { this.ARFStartAnimation(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
				else if (ARFSStartAnimation != null) { this.ARFSStartAnimation(sender); this.activeID = -1; return; }
				else if (ARFPStartAnimation != null) { this.ARFPStartAnimation(Behave.Runtime.BehaveResult.Success); this.activeID = -1; return; }
				// No reset forward is bound for id 1, so the agent reset below runs instead.
				break;
			case 2:
				if (ARFWalkRandomDir != null) { this.ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
				else if (ARFSWalkRandomDir != null) { this.ARFSWalkRandomDir(sender); this.activeID = -1; return; }
				else if (ARFPWalkRandomDir != null) { this.ARFPWalkRandomDir(Behave.Runtime.BehaveResult.Success); this.activeID = -1; return; }
				break;
			case 3:
				if (ARFStop != null) { this.ARFStop(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
				else if (ARFSStop != null) { this.ARFSStop(sender); this.activeID = -1; return; }
				else if (ARFPStop != null) { this.ARFPStop(Behave.Runtime.BehaveResult.Success); this.activeID = -1; return; }
				break;
			case 4:
				if (ARFWait != null) { this.ARFWait(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
				else if (ARFSWait != null) { this.ARFSWait(sender); this.activeID = -1; return; }
				else if (ARFPWait != null) { this.ARFPWait(Behave.Runtime.BehaveResult.Success); this.activeID = -1; return; }
				break;
			// Both EnableBreath leaves reset through this case; the "True" or "False" string
			// reaches only the full form.
			case 13:
				if (ARFEnableBreath != null) { this.ARFEnableBreath(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
				else if (ARFSEnableBreath != null) { this.ARFSEnableBreath(sender); this.activeID = -1; return; }
				else if (ARFPEnableBreath != null) { this.ARFPEnableBreath(Behave.Runtime.BehaveResult.Success); this.activeID = -1; return; }
				break;
			// The decorator is reset from Reset3 with float parameter 2, the same values it was
			// ticked with.
			case 20:
				if (DRFDuration != null) { this.DRFDuration(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
				else if (DRFSDuration != null) { this.DRFSDuration(sender); this.activeID = -1; return; }
				else if (DRFPDuration != null) { this.DRFPDuration(Behave.Runtime.BehaveResult.Success); this.activeID = -1; return; }
				break;
		}
		// Reached when no reset forward is bound for the id or when the id is not in the switch.
		agent.Reset(sender);
		this.activeID = -1;
	}
	/// <summary>
	/// Registers a full init forward. A non-null value clears the short init slot for the same id,
	/// so at most one init kind stays set. Passing null clears only the full slot and leaves any
	/// short forward in place.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 1:
				this.AIFStartAnimation = init; if (init != null) { this.AIFSStartAnimation = null; }
				break;
			case 2:
				this.AIFWalkRandomDir = init; if (init != null) { this.AIFSWalkRandomDir = null; }
				break;
			case 3:
				this.AIFStop = init; if (init != null) { this.AIFSStop = null; }
				break;
			case 4:
				this.AIFWait = init; if (init != null) { this.AIFSWait = null; }
				break;
			case 13:
				this.AIFEnableBreath = init; if (init != null) { this.AIFSEnableBreath = null; }
				break;
			case 20:
				this.DIFDuration = init; if (init != null) { this.DIFSDuration = null; }
				break;
			// Ids other than 1, 2, 3, 4, 13 and 20 are only logged, with the library's IsAction
			// and IsDecorator verdicts for that id, and nothing is stored.
			default: Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	/// <summary>
	/// Registers a full tick forward. A non-null value clears both the short and the property tick
	/// slots, so TickAgent's ordered checks see only this one.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 1:
				// Two separate null checks each clear one of the other slots; passing null clears
				// only the full slot.
				this.ATFStartAnimation = tick; if (tick != null) { this.ATFSStartAnimation = null; } if (tick != null) { this.ATFPStartAnimation = null; }
				break;
			case 2:
				this.ATFWalkRandomDir = tick; if (tick != null) { this.ATFSWalkRandomDir = null; } if (tick != null) { this.ATFPWalkRandomDir = null; }
				break;
			case 3:
				this.ATFStop = tick; if (tick != null) { this.ATFSStop = null; } if (tick != null) { this.ATFPStop = null; }
				break;
			case 4:
				this.ATFWait = tick; if (tick != null) { this.ATFSWait = null; } if (tick != null) { this.ATFPWait = null; }
				break;
			case 13:
				this.ATFEnableBreath = tick; if (tick != null) { this.ATFSEnableBreath = null; } if (tick != null) { this.ATFPEnableBreath = null; }
				break;
			case 20:
				this.DTFDuration = tick; if (tick != null) { this.DTFSDuration = null; } if (tick != null) { this.DTFPDuration = null; }
				break;
			// Unknown ids are logged and ignored, as in SetInitForward.
			default: Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	/// <summary>
	/// Registers a full reset forward. A non-null value clears the short and property reset slots
	/// for that id.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 1:
				this.ARFStartAnimation = reset; if (reset != null) { this.ARFSStartAnimation = null; } if (reset != null) { this.ARFPStartAnimation = null; }
				break;
			case 2:
				this.ARFWalkRandomDir = reset; if (reset != null) { this.ARFSWalkRandomDir = null; } if (reset != null) { this.ARFPWalkRandomDir = null; }
				break;
			case 3:
				this.ARFStop = reset; if (reset != null) { this.ARFSStop = null; } if (reset != null) { this.ARFPStop = null; }
				break;
			case 4:
				this.ARFWait = reset; if (reset != null) { this.ARFSWait = null; } if (reset != null) { this.ARFPWait = null; }
				break;
			case 13:
				this.ARFEnableBreath = reset; if (reset != null) { this.ARFSEnableBreath = null; } if (reset != null) { this.ARFPEnableBreath = null; }
				break;
			case 20:
				this.DRFDuration = reset; if (reset != null) { this.DRFSDuration = null; } if (reset != null) { this.DRFPDuration = null; }
				break;
			// Unknown ids are logged and ignored.
			default: Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	// ShortTickForward
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		// Short init overload: a non-null value clears the full init slot, the reverse of the full
		// overload. There is no property init form, so two slots per id are enough.
		switch (id)
		{
			case 1:
				this.AIFSStartAnimation = init; if (init != null) { this.AIFStartAnimation = null; }
				break;
			case 2:
				this.AIFSWalkRandomDir = init; if (init != null) { this.AIFWalkRandomDir = null; }
				break;
			case 3:
				this.AIFSStop = init; if (init != null) { this.AIFStop = null; }
				break;
			case 4:
				this.AIFSWait = init; if (init != null) { this.AIFWait = null; }
				break;
			case 13:
				this.AIFSEnableBreath = init; if (init != null) { this.AIFEnableBreath = null; }
				break;
			case 20:
				this.DIFSDuration = init; if (init != null) { this.DIFDuration = null; }
				break;
			default: Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		// Short tick overload: a non-null value clears the full and property tick slots for the
		// id.
		switch (id)
		{
			case 1:
				this.ATFSStartAnimation = tick; if (tick != null) { this.ATFStartAnimation = null; } if (tick != null) { this.ATFPStartAnimation = null; }
				break;
			case 2:
				this.ATFSWalkRandomDir = tick; if (tick != null) { this.ATFWalkRandomDir = null; } if (tick != null) { this.ATFPWalkRandomDir = null; }
				break;
			case 3:
				this.ATFSStop = tick; if (tick != null) { this.ATFStop = null; } if (tick != null) { this.ATFPStop = null; }
				break;
			case 4:
				this.ATFSWait = tick; if (tick != null) { this.ATFWait = null; } if (tick != null) { this.ATFPWait = null; }
				break;
			case 13:
				this.ATFSEnableBreath = tick; if (tick != null) { this.ATFEnableBreath = null; } if (tick != null) { this.ATFPEnableBreath = null; }
				break;
			case 20:
				this.DTFSDuration = tick; if (tick != null) { this.DTFDuration = null; } if (tick != null) { this.DTFPDuration = null; }
				break;
			default: Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
		// Short reset overload: a non-null value clears the full and property reset slots for the
		// id.
		switch (id)
		{
			case 1:
				this.ARFSStartAnimation = reset; if (reset != null) { this.ARFStartAnimation = null; } if (reset != null) { this.ARFPStartAnimation = null; }
				break;
			case 2:
				this.ARFSWalkRandomDir = reset; if (reset != null) { this.ARFWalkRandomDir = null; } if (reset != null) { this.ARFPWalkRandomDir = null; }
				break;
			case 3:
				this.ARFSStop = reset; if (reset != null) { this.ARFStop = null; } if (reset != null) { this.ARFPStop = null; }
				break;
			case 4:
				this.ARFSWait = reset; if (reset != null) { this.ARFWait = null; } if (reset != null) { this.ARFPWait = null; }
				break;
			case 13:
				this.ARFSEnableBreath = reset; if (reset != null) { this.ARFEnableBreath = null; } if (reset != null) { this.ARFPEnableBreath = null; }
				break;
			case 20:
				this.DRFSDuration = reset; if (reset != null) { this.DRFDuration = null; } if (reset != null) { this.DRFPDuration = null; }
				break;
			default: Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	// PropertyTickForward
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
		// Property tick overload: a non-null getter delegate clears the full and short tick slots
		// for the id.
		switch (id)
		{
			case 1:
				this.ATFPStartAnimation = tick; if (tick != null) { this.ATFStartAnimation = null; } if (tick != null) { this.ATFSStartAnimation = null; }
				break;
			case 2:
				this.ATFPWalkRandomDir = tick; if (tick != null) { this.ATFWalkRandomDir = null; } if (tick != null) { this.ATFSWalkRandomDir = null; }
				break;
			case 3:
				this.ATFPStop = tick; if (tick != null) { this.ATFStop = null; } if (tick != null) { this.ATFSStop = null; }
				break;
			case 4:
				this.ATFPWait = tick; if (tick != null) { this.ATFWait = null; } if (tick != null) { this.ATFSWait = null; }
				break;
			case 13:
				this.ATFPEnableBreath = tick; if (tick != null) { this.ATFEnableBreath = null; } if (tick != null) { this.ATFSEnableBreath = null; }
				break;
			case 20:
				this.DTFPDuration = tick; if (tick != null) { this.DTFDuration = null; } if (tick != null) { this.DTFSDuration = null; }
				break;
			default: Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	// PropertyResetForward
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
		// Property reset overload: a non-null setter delegate clears the full and short reset
		// slots for the id.
		switch (id)
		{
			case 1:
				this.ARFPStartAnimation = reset; if (reset != null) { this.ARFStartAnimation = null; } if (reset != null) { this.ARFSStartAnimation = null; }
				break;
			case 2:
				this.ARFPWalkRandomDir = reset; if (reset != null) { this.ARFWalkRandomDir = null; } if (reset != null) { this.ARFSWalkRandomDir = null; }
				break;
			case 3:
				this.ARFPStop = reset; if (reset != null) { this.ARFStop = null; } if (reset != null) { this.ARFSStop = null; }
				break;
			case 4:
				this.ARFPWait = reset; if (reset != null) { this.ARFWait = null; } if (reset != null) { this.ARFSWait = null; }
				break;
			case 13:
				this.ARFPEnableBreath = reset; if (reset != null) { this.ARFEnableBreath = null; } if (reset != null) { this.ARFSEnableBreath = null; }
				break;
			case 20:
				this.DRFPDuration = reset; if (reset != null) { this.DRFDuration = null; } if (reset != null) { this.DRFSDuration = null; }
				break;
			default: Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	/// <summary>
	/// Binds forwards by name from the target's public instance members. The same block runs for
	/// ids 1, 2, 3, 4, 13 and 20. For each id it looks for Init/Tick/Reset methods with the full
	/// signature first, then with the short (Tree) signature, and finally for a BehaveResult
	/// property whose getter and setter fill the tick and reset slots that are still empty.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and leaves any existing forwards untouched.
		if (target == null) { return; }
		System.Type type = target.GetType();
		System.Reflection.MethodInfo init;
		System.Reflection.MethodInfo tick;
		System.Reflection.MethodInfo reset;
		// These flags record which form was found, so the right delegate type is created. They are
		// cleared between ids.
		bool initShort = false;
		bool tickShort = false;
		bool resetShort = false;
		bool tickProp = false;
		bool resetProp = false;

		// Full form: a public instance method taking (Tree, string, float, IAgent, object). An
		// init or tick method only counts if it returns BehaveResult; a method with the right name
		// and parameters but another return type is discarded.
		init = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
		tick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
		// A reset method only counts if it returns void.
		reset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
		
		// The short form with a single Tree parameter is tried only when the full form was not
		// found, so the full form wins when both exist.
		if (init == null)
		{
			init = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);	if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
			initShort = init != null;
		}
		if (tick == null)
		{
			tick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
			tickShort = tick != null;
		}
		if (reset == null)
		{
			reset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null); 	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
			resetShort = reset != null;
		}
		
		// Property fallback: a public instance property named StartAnimationAction of type
		// BehaveResult with no index parameters.
		System.Reflection.PropertyInfo prop = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] {}, null);
		if (prop != null)
		{
			// The getter is used only when no tick method of either form was found. GetGetMethod
			// returns null for a property without a public getter, and then nothing is bound.
			if (tick == null) { tick = prop.GetGetMethod(); tickProp = true; }
			// The setter likewise fills the reset slot only when no reset method was found. A
			// property without a public setter leaves reset null.
			if (reset == null) { reset = prop.GetSetMethod(); resetProp = true; }
		}
		// Each delegate is bound to target, so the forwards call that object's members. The flags
		// choose the delegate type, and that type selects which Set*Forward overload stores it.
		if (init != null)	 { if (initShort)	{ this.SetInitForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init)); } else { this.SetInitForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init)); } }
		if (tick != null)	 { if (tickProp)	{ this.SetTickForward(1, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick)); } else if (tickShort) { this.SetTickForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick)); } else { this.SetTickForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick)); } }
		if (reset != null)	 { if (resetProp)	{ this.SetResetForward(1, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset)); } else if (resetShort) { this.SetResetForward(1, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset)); } else { this.SetResetForward(1, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset)); } }

		// Without this, a short or property flag left over from the previous id would make the
		// next id's lookup create the wrong delegate type.
		initShort = false; tickShort = false; resetShort = false;
		tickProp = false; resetProp = false;

		// Same lookup for id 2, under the WalkRandomDir names.
		init = type.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
		tick = type.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
		reset = type.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
		
		if (init == null)
		{
			init = type.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);	if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
			initShort = init != null;
		}
		if (tick == null)
		{
			tick = type.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
			tickShort = tick != null;
		}
		if (reset == null)
		{
			reset = type.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null); 	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
			resetShort = reset != null;
		}
		
		// Property fallback for id 2.
		prop = type.GetProperty("WalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] {}, null);
		if (prop != null)
		{
			if (tick == null) { tick = prop.GetGetMethod(); tickProp = true; }
			if (reset == null) { reset = prop.GetSetMethod(); resetProp = true; }
		}
		// Registers whatever was found for id 2; each kind is independent, so a target may supply
		// only a tick method.
		if (init != null)	 { if (initShort)	{ this.SetInitForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init)); } else { this.SetInitForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init)); } }
		if (tick != null)	 { if (tickProp)	{ this.SetTickForward(2, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick)); } else if (tickShort) { this.SetTickForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick)); } else { this.SetTickForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick)); } }
		if (reset != null)	 { if (resetProp)	{ this.SetResetForward(2, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset)); } else if (resetShort) { this.SetResetForward(2, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset)); } else { this.SetResetForward(2, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset)); } }

		initShort = false; tickShort = false; resetShort = false;
		tickProp = false; resetProp = false;

		// Same lookup for id 3, under the Stop names.
		init = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
		tick = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
		reset = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
		
		if (init == null)
		{
			init = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);	if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
			initShort = init != null;
		}
		if (tick == null)
		{
			tick = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
			tickShort = tick != null;
		}
		if (reset == null)
		{
			reset = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null); 	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
			resetShort = reset != null;
		}
		
		// Property fallback for id 3.
		prop = type.GetProperty("StopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] {}, null);
		if (prop != null)
		{
			if (tick == null) { tick = prop.GetGetMethod(); tickProp = true; }
			if (reset == null) { reset = prop.GetSetMethod(); resetProp = true; }
		}
		// Registers the forwards found for id 3.
		if (init != null)	 { if (initShort)	{ this.SetInitForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init)); } else { this.SetInitForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init)); } }
		if (tick != null)	 { if (tickProp)	{ this.SetTickForward(3, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick)); } else if (tickShort) { this.SetTickForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick)); } else { this.SetTickForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick)); } }
		if (reset != null)	 { if (resetProp)	{ this.SetResetForward(3, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset)); } else if (resetShort) { this.SetResetForward(3, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset)); } else { this.SetResetForward(3, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset)); } }

		initShort = false; tickShort = false; resetShort = false;
		tickProp = false; resetProp = false;

		// Same lookup for id 4, under the Wait names.
		init = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
		tick = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
		reset = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
		
		if (init == null)
		{
			init = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);	if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
			initShort = init != null;
		}
		if (tick == null)
		{
			tick = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
			tickShort = tick != null;
		}
		if (reset == null)
		{
			reset = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null); 	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
			resetShort = reset != null;
		}
		
		// Property fallback for id 4.
		prop = type.GetProperty("WaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] {}, null);
		if (prop != null)
		{
			if (tick == null) { tick = prop.GetGetMethod(); tickProp = true; }
			if (reset == null) { reset = prop.GetSetMethod(); resetProp = true; }
		}
		// Registers the forwards found for id 4.
		if (init != null)	 { if (initShort)	{ this.SetInitForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init)); } else { this.SetInitForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init)); } }
		if (tick != null)	 { if (tickProp)	{ this.SetTickForward(4, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick)); } else if (tickShort) { this.SetTickForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick)); } else { this.SetTickForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick)); } }
		if (reset != null)	 { if (resetProp)	{ this.SetResetForward(4, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset)); } else if (resetShort) { this.SetResetForward(4, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset)); } else { this.SetResetForward(4, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset)); } }

		initShort = false; tickShort = false; resetShort = false;
		tickProp = false; resetProp = false;

		// Same lookup for id 13, under the EnableBreath names.
		init = type.GetMethod("InitEnableBreathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
		tick = type.GetMethod("TickEnableBreathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
		reset = type.GetMethod("ResetEnableBreathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
		
		if (init == null)
		{
			init = type.GetMethod("InitEnableBreathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);	if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
			initShort = init != null;
		}
		if (tick == null)
		{
			tick = type.GetMethod("TickEnableBreathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
			tickShort = tick != null;
		}
		if (reset == null)
		{
			reset = type.GetMethod("ResetEnableBreathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null); 	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
			resetShort = reset != null;
		}
		
		// Property fallback for id 13.
		prop = type.GetProperty("EnableBreathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] {}, null);
		if (prop != null)
		{
			if (tick == null) { tick = prop.GetGetMethod(); tickProp = true; }
			if (reset == null) { reset = prop.GetSetMethod(); resetProp = true; }
		}
		// Registers the forwards found for id 13.
		if (init != null)	 { if (initShort)	{ this.SetInitForward(13, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init)); } else { this.SetInitForward(13, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init)); } }
		if (tick != null)	 { if (tickProp)	{ this.SetTickForward(13, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick)); } else if (tickShort) { this.SetTickForward(13, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick)); } else { this.SetTickForward(13, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick)); } }
		if (reset != null)	 { if (resetProp)	{ this.SetResetForward(13, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset)); } else if (resetShort) { this.SetResetForward(13, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset)); } else { this.SetResetForward(13, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset)); } }

		initShort = false; tickShort = false; resetShort = false;
		tickProp = false; resetProp = false;

		// The decorator's members use the Decorator suffix, for example TickDurationDecorator, and
		// are registered under id 20.
		init = type.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
		tick = type.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
		reset = type.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
		
		if (init == null)
		{
			init = type.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);	if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) { init = null; }
			initShort = init != null;
		}
		if (tick == null)
		{
			tick = type.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);		if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tick = null; }
			tickShort = tick != null;
		}
		if (reset == null)
		{
			reset = type.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null); 	if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
			resetShort = reset != null;
		}
		
		// Property fallback for the decorator, named DurationDecorator.
		prop = type.GetProperty("DurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] {}, null);
		if (prop != null)
		{
			if (tick == null) { tick = prop.GetGetMethod(); tickProp = true; }
			if (reset == null) { reset = prop.GetSetMethod(); resetProp = true; }
		}
		// Registers the forwards found for id 20; a missing member leaves that slot as it was.
		if (init != null)	 { if (initShort)	{ this.SetInitForward(20, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init)); } else { this.SetInitForward(20, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init)); } }
		if (tick != null)	 { if (tickProp)	{ this.SetTickForward(20, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick)); } else if (tickShort) { this.SetTickForward(20, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick)); } else { this.SetTickForward(20, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick)); } }
		if (reset != null)	 { if (resetProp)	{ this.SetResetForward(20, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset)); } else if (resetShort) { this.SetResetForward(20, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset)); } else { this.SetResetForward(20, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset)); } }
	}
	#endregion Base methods

	#region Node implementations
	/// <summary>
	/// Three-child sequence: Stop, StartAnimation "Walk", then the Duration decorator. Example
	/// trace: tick 1 runs Tick1, which succeeds, so idx0 becomes 1 and Running is returned. Tick 2
	/// runs Tick2; on success idx0 becomes 2 and Tick3 starts in the same tick. When Tick3 later
	/// succeeds, idx0 becomes 3 and the sequence resets and returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Marks this node as needing reset, so a later Reset0 reaches its children.
		this.rst0 = true;
		Behave.Runtime.BehaveResult result;
		switch(idx0)
		{
			case 0: result = Tick1(agent, sender, data); break; 
			case 1: result = Tick2(agent, sender, data); break; 
			case 2: result = Tick3(agent, sender, data); break; 
			// An idx0 outside 0 to 2 resets the sequence and ends it. The conditional always
			// yields Success.
			default: Reset0(agent, sender, data); return 0 == 0 ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure; 
		}

		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success: 
				// The cursor moves on only after a child succeeds; a Running child is ticked again
				// at the same index next time.
				idx0++;
				// All three children have succeeded, so the sequence resets and reports Success.
				if (idx0 >= 3)
				{
					Reset0(agent, sender, data);
					return 0 == 0 ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure;
				}
				// After child 1 succeeds, the sequence moves straight on to child 2 in the same
				// tick. After child 0 it returns Running, so child 1 starts on the next tick.
				switch(idx0 - 1)
				{
					case 1: return this.Tick0(agent, sender, data); 
				}
				return Behave.Runtime.BehaveResult.Running;
			// Any child failure resets the whole sequence, so the next run starts again from Stop.
			case Behave.Runtime.BehaveResult.Failure: 
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure; 
			// Running keeps idx0, so the same child resumes on the next tick.
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the cursor and then every child. Each child reset returns at once unless that child
	/// ran, so only children ticked since the last reset issue ResetAgent calls.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst0) { return; }
		idx0 = 0;
		Reset1(agent, sender, data); 
		Reset2(agent, sender, data); 
		Reset3(agent, sender, data); 
		this.rst0 = false;
	}

	/// <summary>
	/// Leaf for id 3 (Stop) with an empty string and float 0. All leaves below follow the same
	/// tick/reset pattern with their own id and parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst1 = true;
		// Goes through the sender, so when this tree is nested inside another, the sender's
		// forwards and agent fallback handle the action.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init1, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		// Running clears init1, so later ticks skip the init forward. Success or Failure sets it
		// true, and Reset1 then sets it true again anyway.
		this.init1 = result != Behave.Runtime.BehaveResult.Running;
		
		// A finished leaf resets itself at once, which calls ResetAgent for id 3 before the result
		// goes up to the sequence.
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset1(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset1(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Restores init1 and resets the action through the sender with the same parameters it was
	/// ticked with. The rst1 guard makes a repeated call do nothing.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst1) { return; }
		this.init1 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		this.rst1 = false;
	}

	/// <summary>
	/// Leaf for id 1 (StartAnimation) with "Walk" as the string parameter.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst2 = true;
		// The string parameter reaches only the full init and tick forwards; the short and
		// property forms do not receive it.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init2, sender, "Walk", 0f, data);
		sender.LastTickedAction = 1;
		this.init2 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset2(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset2(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 1 with the same "Walk" parameter.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst2) { return; }
		this.init2 = true;
		sender.ResetAgent(agent, 1, sender, "Walk", 0f, data);
		this.rst2 = false;
	}

	/// <summary>
	/// Decorator node: ticks id 20 with float 2 and reads its result. Success ticks the child once
	/// and returns the child's result. Failure ends this node with Success. Running ticks the
	/// child, restarts the child if it finished, and keeps the node Running. As long as the
	/// decorator reports Running, WalkRandomDir is ticked repeatedly.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst3 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 20, init3, sender, string.Empty, 2f, data);
		// Recorded as a decorator, so lastTicked holds 20 until the child writes 2.
		sender.LastTickedDecorator = 20;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success: 
			// With the decorator passing, the child's outcome becomes this node's outcome. A
			// Running child clears init3, so the decorator is ticked without init next time.
			switch (Tick4(agent, sender, data)) // Decorator Type
			{
				 case Behave.Runtime.BehaveResult.Success: this.Reset3(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
				 case Behave.Runtime.BehaveResult.Failure: this.Reset3(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
				 default: this.init3 = false; return Behave.Runtime.BehaveResult.Running;
			}
			// A failing decorator ends the node with Success, not Failure, so the enclosing
			// sequence Tick0 completes.
			case Behave.Runtime.BehaveResult.Failure: this.Reset3(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
			default: 
				// While the decorator runs, a child that finishes is reset at once, so its next
				// tick starts with init true. Its result is discarded, and the node stays Running
				// whatever the child returned.
				switch (Tick4(agent, sender, data)) { case Behave.Runtime.BehaveResult.Success: case Behave.Runtime.BehaveResult.Failure: this.Reset4(agent, sender, data); break; }
				init3 = false; return Behave.Runtime.BehaveResult.Running;
		}

	}
	/// <summary>
	/// Resets the decorator through the sender with float 2, then the child.
	/// </summary>
	private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst3) { return; }
		this.init3 = true;
		sender.ResetAgent(agent, 20, sender, string.Empty, 2f, data);
		Reset4(agent, sender, data); 
		this.rst3 = false;
	}

	/// <summary>
	/// Child leaf for id 2 (WalkRandomDir) with float 1, ticked only from Tick3.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst4 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 2, init4, sender, string.Empty, 1f, data);
		sender.LastTickedAction = 2;
		this.init4 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset4(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset4(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 2 with float 1. Tick3 can call this while the decorator is still running, to
	/// restart the child.
	/// </summary>
	private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst4) { return; }
		this.init4 = true;
		sender.ResetAgent(agent, 2, sender, string.Empty, 1f, data);
		this.rst4 = false;
	}

	/// <summary>
	/// Seven-child sequence: Stop, StartAnimation "Idle", Wait 6.5, EnableBreath "True", Wait 1,
	/// EnableBreath "False", StartAnimation "Stand". The children are called in index order, and
	/// the index order differs from their node numbers (Tick8 comes before Tick7).
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst5 = true;
		Behave.Runtime.BehaveResult result;
		switch(idx5)
		{
			case 0: result = Tick6(agent, sender, data); break; 
			case 1: result = Tick8(agent, sender, data); break; 
			case 2: result = Tick7(agent, sender, data); break; 
			// Children 3 to 6 are Tick14 to Tick17, whose numbers come after the root's.
			case 3: result = Tick14(agent, sender, data); break; 
			case 4: result = Tick15(agent, sender, data); break; 
			case 5: result = Tick16(agent, sender, data); break; 
			case 6: result = Tick17(agent, sender, data); break; 
			// An idx5 outside 0 to 6 resets the sequence and yields Success.
			default: Reset5(agent, sender, data); return 0 == 0 ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure; 
		}

		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success: 
				idx5++;
				// After the seventh child succeeds, idx5 becomes 7, so the sequence resets and
				// ends with Success.
				if (idx5 >= 7)
				{
					Reset5(agent, sender, data);
					return 0 == 0 ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure;
				}
				// After any child from index 1 onward succeeds, the next child runs in the same
				// tick. For example, when Wait 6.5 succeeds, idx5 goes from 2 to 3 and
				// EnableBreath "True" is ticked at once. Only the Stop at index 0 ends its tick
				// with Running.
				switch(idx5 - 1)
				{
					case 1: return this.Tick5(agent, sender, data); 
					case 2: return this.Tick5(agent, sender, data); 
					case 3: return this.Tick5(agent, sender, data); 
					case 4: return this.Tick5(agent, sender, data); 
					case 5: return this.Tick5(agent, sender, data); 
					case 6: return this.Tick5(agent, sender, data); 
				}
				return Behave.Runtime.BehaveResult.Running;
			// A failure at any step resets the whole sequence, so EnableBreath "False" is not
			// reached when an earlier step fails.
			case Behave.Runtime.BehaveResult.Failure: 
				Reset5(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure; 
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the cursor and all seven children in index order; children that did not run return at
	/// once.
	/// </summary>
	private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst5) { return; }
		idx5 = 0;
		Reset6(agent, sender, data); 
		Reset8(agent, sender, data); 
		Reset7(agent, sender, data); 
		Reset14(agent, sender, data); 
		Reset15(agent, sender, data); 
		Reset16(agent, sender, data); 
		Reset17(agent, sender, data); 
		this.rst5 = false;
	}

	/// <summary>
	/// Leaf for id 3 (Stop), the first step of the seven-child sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst6 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init6, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		this.init6 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset6(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset6(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst6) { return; }
		this.init6 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		this.rst6 = false;
	}

	/// <summary>
	/// Leaf for id 4 (Wait) with float 6.5, the third step of Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst7 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 4, init7, sender, string.Empty, 6.5f, data);
		sender.LastTickedAction = 4;
		// Staying Running here keeps idx5 at 2, so the same Wait is ticked without init on later
		// ticks.
		this.init7 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset7(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset7(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 4 with the same float 6.5.
	/// </summary>
	private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst7) { return; }
		this.init7 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 6.5f, data);
		this.rst7 = false;
	}

	/// <summary>
	/// Leaf for id 1 (StartAnimation) with "Idle", the second step of Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst8 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init8, sender, "Idle", 0f, data);
		sender.LastTickedAction = 1;
		this.init8 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset8(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset8(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 1 with "Idle".
	/// </summary>
	private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst8) { return; }
		this.init8 = true;
		sender.ResetAgent(agent, 1, sender, "Idle", 0f, data);
		this.rst8 = false;
	}

	/// <summary>
	/// Three-child sequence: Stop, StartAnimation "Stand", Wait 1.5. It steps the same way as
	/// Tick0: Running after the Stop, then the last two children in one tick if both succeed.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst9 = true;
		Behave.Runtime.BehaveResult result;
		switch(idx9)
		{
			case 0: result = Tick10(agent, sender, data); break; 
			case 1: result = Tick11(agent, sender, data); break; 
			case 2: result = Tick12(agent, sender, data); break; 
			// An idx9 outside 0 to 2 resets the sequence and yields Success.
			default: Reset9(agent, sender, data); return 0 == 0 ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure; 
		}

		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success: 
				idx9++;
				// The third success brings idx9 to 3 and completes the sequence.
				if (idx9 >= 3)
				{
					Reset9(agent, sender, data);
					return 0 == 0 ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure;
				}
				// Only after child 1 succeeds does Tick12 start in the same tick; after child 0
				// the node returns Running.
				switch(idx9 - 1)
				{
					case 1: return this.Tick9(agent, sender, data); 
				}
				return Behave.Runtime.BehaveResult.Running;
			// A failure resets the branch so it restarts from the Stop.
			case Behave.Runtime.BehaveResult.Failure: 
				Reset9(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure; 
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the cursor and the three leaves of this branch.
	/// </summary>
	private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst9) { return; }
		idx9 = 0;
		Reset10(agent, sender, data); 
		Reset11(agent, sender, data); 
		Reset12(agent, sender, data); 
		this.rst9 = false;
	}

	/// <summary>
	/// Leaf for id 3 (Stop), the first step of Tick9.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst10 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init10, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		this.init10 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset10(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset10(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst10) { return; }
		this.init10 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		this.rst10 = false;
	}

	/// <summary>
	/// Leaf for id 1 (StartAnimation) with "Stand".
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst11 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init11, sender, "Stand", 0f, data);
		sender.LastTickedAction = 1;
		this.init11 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset11(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset11(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst11) { return; }
		this.init11 = true;
		sender.ResetAgent(agent, 1, sender, "Stand", 0f, data);
		this.rst11 = false;
	}

	/// <summary>
	/// Leaf for id 4 (Wait) with float 1.5, the last step of Tick9.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst12 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 4, init12, sender, string.Empty, 1.5f, data);
		sender.LastTickedAction = 4;
		this.init12 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset12(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset12(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 4 with float 1.5.
	/// </summary>
	private void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst12) { return; }
		this.init12 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 1.5f, data);
		this.rst12 = false;
	}

	/// <summary>
	/// Root node. When init13 is true, it asks the agent for the top priority among indices 0, 1
	/// and 2 and maps the answer to a branch key: PriorityOutput1 gives 5, PriorityOutput2 gives 9,
	/// PriorityOutput3 gives 0. It then ticks that branch. While the branch returns Running, later
	/// ticks resume it without asking again.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Set before the priority check, so even an Unknown answer leaves the node marked for
		// Reset13.
		this.rst13 = true;
		if (init13)
		{
			// The int returned by SelectTopPriority is cast straight to PriorityType, so the agent
			// must return one of that enum's values.
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)agent.SelectTopPriority(sender, new int[]{0, 1, 2}))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx13 = 5; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx13 = 9; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: idx13 = 0; break;
				// Unknown, or any other value, fails the root at once without resetting it. When
				// the tree is its own sender, Tick then calls Reset.
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Failure;
			}
		}
		
		// Stays Failure if idx13 matches none of the three keys.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch (idx13)
		{
			case 5: result = Tick5(agent, sender, data); break;
			case 9: result = Tick9(agent, sender, data); break;
			case 0: result = Tick0(agent, sender, data); break;
		}
		
		switch (result)
		{
			// A finished branch resets the root, which sets init13 true, so the next Tick asks for
			// the priority again.
			case Behave.Runtime.BehaveResult.Success: this.Reset13(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: this.Reset13(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
			// Clearing init13 locks the current branch in until it succeeds or fails.
			case Behave.Runtime.BehaveResult.Running: this.init13 = false; return Behave.Runtime.BehaveResult.Running;
		}
		// Any result other than Success, Failure or Running is treated as Failure.
		return Behave.Runtime.BehaveResult.Failure;
	}
	/// <summary>
	/// Resets all three branches, not only the one selected. The rst guards in Reset5, Reset9 and
	/// Reset0 keep branches that did not run from issuing ResetAgent calls.
	/// </summary>
	private void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst13) { return; }
		this.init13 = true;
		idx13 = 0;
		Reset5(agent, sender, data);
		Reset9(agent, sender, data);
		Reset0(agent, sender, data);
		this.rst13 = false;
	}

	/// <summary>
	/// Leaf for id 13 (EnableBreath) with "True", the fourth step of Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst14 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 13, init14, sender, "True", 0f, data);
		sender.LastTickedAction = 13;
		this.init14 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset14(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset14(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 13 with "True", matching the tick parameters.
	/// </summary>
	private void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst14) { return; }
		this.init14 = true;
		sender.ResetAgent(agent, 13, sender, "True", 0f, data);
		this.rst14 = false;
	}

	/// <summary>
	/// Leaf for id 4 (Wait) with float 1, between the two EnableBreath steps.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst15 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 4, init15, sender, string.Empty, 1f, data);
		sender.LastTickedAction = 4;
		this.init15 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset15(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset15(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 4 with float 1.
	/// </summary>
	private void Reset15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst15) { return; }
		this.init15 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 1f, data);
		this.rst15 = false;
	}

	/// <summary>
	/// Leaf for id 13 (EnableBreath) with "False", the sixth step of Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst16 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 13, init16, sender, "False", 0f, data);
		sender.LastTickedAction = 13;
		this.init16 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset16(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset16(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 13 with "False".
	/// </summary>
	private void Reset16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst16) { return; }
		this.init16 = true;
		sender.ResetAgent(agent, 13, sender, "False", 0f, data);
		this.rst16 = false;
	}

	/// <summary>
	/// Leaf for id 1 (StartAnimation) with "Stand", the last step of Tick5. Its success completes
	/// that branch and, through Tick13, the root.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.rst17 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init17, sender, "Stand", 0f, data);
		sender.LastTickedAction = 1;
		this.init17 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { this.Reset17(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { this.Reset17(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 1 with "Stand".
	/// </summary>
	private void Reset17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!this.rst17) { return; }
		this.init17 = true;
		sender.ResetAgent(agent, 1, sender, "Stand", 0f, data);
		this.rst17 = false;
	}

	#endregion Node implementations
	#endregion Framework-specific code
}
#pragma warning restore 109
