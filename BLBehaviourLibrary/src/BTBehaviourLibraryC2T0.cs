/*
 * Runs a two-step behaviour sequence for one agent: step one ticks the WhileAliveDecorator through
 * the sender's TickAgent and, while the decorator allows it, the subtree ref3; step two ticks the
 * subtree ref2. Tick calls Tick0, which picks a step by idx0, and each Reset method undoes only
 * what was ticked since the last reset, guarded by its rst flag. TickAgent and ResetAgent route an
 * action or decorator id first to delegates registered through the Set*Forward methods, then to
 * BABehaviourLibrary_BehaviourImpl methods, then to the agent itself. The constructor fills those
 * delegates by reflecting over the agent's methods and properties.
 */
using System;
using System.Reflection;
using Behave.Runtime ;

#pragma warning disable 162, 219, 414

/* CONTEXT DECLARATION */
public class BTBehaviourLibraryC2T0 : Tree {

/* TICK STATE PROPERTY */
public override float Frequency { get { return 3; } }
/// <summary>
/// Stores the most recently ticked action id, converting the int to ActionType, and copies it into
/// lastTicked. LastTickedDecorator also writes lastTicked, so that field holds whichever of the two
/// was set last. There is no getter, so outside code can only write this value. Reset sets the
/// backing field back to Unknown directly rather than through this setter, so lastTicked keeps its
/// old value after a reset.
/// </summary>
public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibrary.ActionType) value; lastTicked = (int) lastTickedAction; } }
/// <summary>
/// Same as LastTickedAction but for decorators. Tick1 sets it on the sender to WhileAliveDecorator
/// after each TickAgent call, so the value lands in this instance only when this tree is its own
/// sender.
/// </summary>
public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value; lastTicked = (int) lastTickedDecorator; } }
/// <summary>
/// Fixed display name, also returned by ToString, so logging this tree prints DECORATION.Lizard
/// rather than the type name.
/// </summary>
public override string Name { get { return "DECORATION.Lizard"; } }
public override string ToString() { return Name; }
/// <summary>
/// Reports the init flag passed to the most recent TickAgent call. TickAgent writes it on entry and
/// nothing clears it, so it keeps that value after the call returns. Code that holds this tree
/// while a forward runs can read it to tell an initial tick from a later one.
/// </summary>
public override bool TickInit { get { return m_Init; } }
/// <summary>
/// This tree carries no asset data, so the value is null for every instance.
/// </summary>
public override object AssetData { get { return null; } }
/// <summary>
/// Time of the most recent Tick, read from Resources.Time before the sequence runs.
/// </summary>
private float lastTickTime = 0;
/// <summary>
/// Integer copy of whichever of lastTickedAction or lastTickedDecorator was assigned last through
/// the two setters above.
/// </summary>
private int lastTicked = 0;
/// <summary>
/// Backing field for TickInit, overwritten by every TickAgent call.
/// </summary>
private bool m_Init = false;
	/// <summary>
	/// Delegate slots, eight for each of the eleven ids this tree dispatches: nine actions and two
	/// decorators. The Set*Forward methods fill them. AIF, ATF and ARF hold the init, tick and
	/// reset forwards for actions; an S marks the short form, which receives only the sender, and a
	/// P marks the property form. Each Set method clears the other forms of the same role and id
	/// when given a non-null value, and these fields are written nowhere else. Starting from all
	/// null, at most one form per role and id is therefore ever non-null.
	/// </summary>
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
	private TickForward AIFDestroy;
	private TickForwardShort AIFSDestroy;
	private TickForward ATFDestroy;
	private TickForwardShort ATFSDestroy;
	private TickForwardProperty ATFPDestroy;
	private ResetForward ARFDestroy;
	private ResetForwardShort ARFSDestroy;
	private ResetForwardProperty ARFPDestroy;
	private TickForward AIFNotifyDeath;
	private TickForwardShort AIFSNotifyDeath;
	private TickForward ATFNotifyDeath;
	private TickForwardShort ATFSNotifyDeath;
	private TickForwardProperty ATFPNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private ResetForwardShort ARFSNotifyDeath;
	private ResetForwardProperty ARFPNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForwardShort AIFSAdjustExperience;
	private TickForward ATFAdjustExperience;
	private TickForwardShort ATFSAdjustExperience;
	private TickForwardProperty ATFPAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private ResetForwardShort ARFSAdjustExperience;
	private ResetForwardProperty ARFPAdjustExperience;
	private TickForward AIFDieEffect;
	private TickForwardShort AIFSDieEffect;
	private TickForward ATFDieEffect;
	private TickForwardShort ATFSDieEffect;
	private TickForwardProperty ATFPDieEffect;
	private ResetForward ARFDieEffect;
	private ResetForwardShort ARFSDieEffect;
	private ResetForwardProperty ARFPDieEffect;
	private TickForward AIFStartAnimation;
	private TickForwardShort AIFSStartAnimation;
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;
	private TickForward AIFWalkRandomDir;
	private TickForwardShort AIFSWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private TickForwardShort ATFSWalkRandomDir;
	private TickForwardProperty ATFPWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private ResetForwardShort ARFSWalkRandomDir;
	private ResetForwardProperty ARFPWalkRandomDir;
	private TickForward AIFRandomRotate;
	private TickForwardShort AIFSRandomRotate;
	private TickForward ATFRandomRotate;
	private TickForwardShort ATFSRandomRotate;
	private TickForwardProperty ATFPRandomRotate;
	private ResetForward ARFRandomRotate;
	private ResetForwardShort ARFSRandomRotate;
	private ResetForwardProperty ARFPRandomRotate;
	/// <summary>
	/// Decorator slots follow the same eight-slot layout with a D prefix. The WhileAlive slots are
	/// the ones Tick1 reaches when this tree is its own sender.
	/// </summary>
	private TickForward DIFDuration;
	private TickForwardShort DIFSDuration;
	private TickForward DTFDuration;
	private TickForwardShort DTFSDuration;
	private TickForwardProperty DTFPDuration;
	private ResetForward DRFDuration;
	private ResetForwardShort DRFSDuration;
	private ResetForwardProperty DRFPDuration;
	private TickForward DIFWhileAlive;
	private TickForwardShort DIFSWhileAlive;
	private TickForward DTFWhileAlive;
	private TickForwardShort DTFSWhileAlive;
	private TickForwardProperty DTFPWhileAlive;
	private ResetForward DRFWhileAlive;
	private ResetForwardShort DRFSWhileAlive;
	private ResetForwardProperty DRFPWhileAlive;
/// <summary>
/// Builds the tree for one agent. Fields are set to their idle values first, then the two subtrees
/// are created, then Core.Init and the inherited Init(agent) run. Only after that are forwards
/// bound by reflection, so any forward ReflectForwards finds on the agent is registered last. It
/// overwrites a forward registered earlier for the same id and role.
/// </summary>
internal BTBehaviourLibraryC2T0(IAgent agent, bool reflectAgent) {
	// The value -1 and the Unknown values mean nothing is active. TickAgent and ResetAgent put
	// activeID back to -1 on every exit path.
	activeComponent = (int) -1;
	activeID = (int) -1;
	activeContext = (BLBehaviourLibrary.ContextType) BLBehaviourLibrary.ContextType.Unknown;
	lastTickedAction = (BLBehaviourLibrary.ActionType) BLBehaviourLibrary.ActionType.Unknown;
	lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) BLBehaviourLibrary.DecoratorType.Unknown;
	// Because init1 is true, the first WhileAliveDecorator tick in Tick1 passes init true, so the
	// decorator's init forward runs.
	init1 = true;
	 // ref2 and ref3 are the subtrees ticked by Tick2 and Tick3. Each instance of this tree
	 // creates its own pair, so their running state is not shared with other instances.
	 ref2  = new BTBehaviourLibraryC2T1();
	 ref3  = new BTBehaviourLibraryC2T2();
	// Core.Init runs before the inherited Init(agent), and both run before any forward is
	// reflected from the agent.
	Core.Init() ;
	Init(agent);
	// Passing false skips reflection entirely. Forwards must then be registered through the
	// Set*Forward methods; otherwise dispatch falls back to BABehaviourLibrary_BehaviourImpl
	// methods and finally to agent.Tick and agent.Reset.
	if (reflectAgent) { ReflectForwards(agent); }
}
/// <summary>
/// Convenience overload that always reflects forwards from the agent.
/// </summary>
internal BTBehaviourLibraryC2T0(IAgent agent) : this(agent, true) {} 
/// <summary>
/// Returns the context recorded by the latest Tick. Tick first copies it from the sender, then ref2
/// or ref3 overwrites it if one of them was ticked, and Reset sets it back to Unknown.
/// </summary>
public override int ActiveContext { get { return (int) activeContext; } }
private int activeComponent = (int) -1;
/// <summary>
/// Holds the id being dispatched only while TickAgent or ResetAgent is running; every return path
/// in both methods sets it back to -1.
/// </summary>
private int activeID = (int) -1;
private  BLBehaviourLibrary.ContextType activeContext = (BLBehaviourLibrary.ContextType) BLBehaviourLibrary.ContextType.Unknown;
private BLBehaviourLibrary.ActionType lastTickedAction = (BLBehaviourLibrary.ActionType) BLBehaviourLibrary.ActionType.Unknown;
private BLBehaviourLibrary.DecoratorType lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) BLBehaviourLibrary.DecoratorType.Unknown;
/// <summary>
/// Index of the current step in the Tick0 sequence: 0 runs Tick1 and 1 runs Tick2. It keeps its
/// value between ticks while a step returns Running, and Reset0 puts it back to 0.
/// </summary>
private int idx0 = (int) 0;
/// <summary>
/// Entry point for each tick. A result other than Running resets the whole tree only when this tree
/// is its own sender; when another tree ticks this one as a subtree, that caller is left to call
/// Reset. Tick0 has already run Reset0 on Success or Failure, so this Reset mainly clears
/// activeContext and the last-ticked ids. Its own Reset0 call then stops at the rst0 guard.
/// </summary>
public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data) {
	// The sender's context is taken first; Tick2 or Tick3 replace it with their subtree's context
	// if they run during this tick.
	activeContext = (BLBehaviourLibrary.ContextType) sender.ActiveContext;
	// Resources.Time is read once per Tick, before any step runs.
	lastTickTime = Resources.Time;
	BehaveResult result = Tick0(agent, sender, data);
	if (result != BehaveResult.Running && sender == this) { Reset(agent, sender, data); }
	return result;
}
/// <summary>
/// Set when Tick0 runs and cleared by Reset0, so Reset0 does work only if the sequence has been
/// ticked since its last reset. Repeated Reset calls therefore do not repeat the subtree and
/// decorator resets.
/// </summary>
private bool rst0 = false;
/// <summary>
/// Two-step sequence. When the current step succeeds, idx0 advances but the method returns Running,
/// so the next step starts on the following tick rather than this one. A failing step fails the
/// whole sequence. Example: on tick 1, Tick1 succeeds, idx0 becomes 1 and the result is Running. On
/// tick 2, Tick2 returns Running. On tick 3, Tick2 succeeds, idx0 becomes 2, Reset0 runs and
/// Success is returned.
/// </summary>
private BehaveResult Tick0(IAgent agent, Tree sender, System.Object data) {
	rst0 = true;
	BehaveResult result;
	switch (idx0) {
		case 0 :
			result = Tick1(agent, sender, data);
			break;
		case 1 :
			result = Tick2(agent, sender, data);
			break;
		// Only indices 0 and 1 have a step. Any other value resets the sequence to step 0 and
		// reports Success without ticking anything.
		default : 
			Reset0(agent, sender, data);
			return BehaveResult.Success;
	}
	switch (result) {
		case BehaveResult.Success : 
			idx0++;
			// The sequence has two steps, so reaching 2 means both have succeeded; Reset0 puts
			// idx0 back to 0 before Success is reported.
			if (idx0 >= 2) {
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			}
			break;
		// A failing step fails the sequence at once. Any remaining step is not run, and Reset0
		// puts idx0 back to 0.
		case BehaveResult.Failure : 
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
	}
	// Reached when the step is still Running, or when it succeeded but another step remains.
	return BehaveResult.Running;
}
/// <summary>
/// Public reset, called by a parent tree or by Tick when this tree is its own sender. It always
/// clears the last-ticked ids and the context. The subtree and decorator resets inside Reset0 run
/// only if something has been ticked since the last reset.
/// </summary>
public override void Reset(IAgent agent, Tree sender, System.Object data) {
	lastTickedAction = (BLBehaviourLibrary.ActionType) BLBehaviourLibrary.ActionType.Unknown;
	lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) BLBehaviourLibrary.DecoratorType.Unknown;
	activeContext = (BLBehaviourLibrary.ContextType) BLBehaviourLibrary.ContextType.Unknown;
	Reset0(agent, sender, data);
}
/// <summary>
/// Resets the sequence and both steps. Reset1 and Reset2 have their own rst guards, so a step that
/// has not run since its last reset is skipped. For example, if step 0 failed, Reset2 does nothing
/// because Tick2 never set rst2.
/// </summary>
private void Reset0(IAgent agent, Tree sender, System.Object data) {
	if (!rst0) { return; }
	idx0 = 0;
	Reset1(agent, sender, data);
	Reset2(agent, sender, data);
	rst0 = false;
}
/// <summary>
/// Dispatches one action or decorator tick for id. For a known id with init true, the init source
/// runs first; a Failure from it ends the call with Failure, and any other init result is ignored
/// so the tick runs in the same call. The first available tick source supplies the result: a
/// registered forward, then a BABehaviourLibrary_BehaviourImpl agent's matching Tick method. Only
/// when neither applies, or the id is unknown, does agent.Tick answer.
/// </summary>
public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, System.String stringParameter, System.Single floatParameter, System.Object data) {
	activeID = id;
	m_Init = init;
	BehaveResult result;
	switch (id) {
		// activeID equals id while any forward or impl method below runs; each exit sets it back
		// to -1 right after the callee returns.
		case BLBehaviourLibrary.WaitAction : 
			// Init uses a single source: a full-signature forward, else a short one, else the
			// impl's Init method. A registered forward therefore stops the impl's Init method from
			// being called even when the agent implements it.
			if (init) {
				if (AIFWait != null) {
					// A Failure from the init forward returns before any tick source runs, so the
					// tick for this id is skipped on that call.
					if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (AIFSWait != null) {
					if (AIFSWait(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			// Tick sources are tried in the order full, short, property. The first non-null one
			// returns its result directly, so later sources and agent.Tick are not called.
			if (ATFWait != null) { result = ATFWait(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (ATFSWait != null) { result = ATFSWait(sender); activeID = -1; return result; }
			if (ATFPWait != null) { result = ATFPWait(); activeID = -1; return result; }
			// An agent that is not a BABehaviourLibrary_BehaviourImpl and has no tick forward for
			// this id breaks out to agent.Tick below.
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
		// Each remaining case repeats the WaitAction pattern with the slots and impl methods of
		// its own id; only the names differ.
		case BLBehaviourLibrary.StopAction : 
			if (init) {
				if (AIFStop != null) {
					if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (AIFSStop != null) {
					if (AIFSStop(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			if (ATFStop != null) { result = ATFStop(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (ATFSStop != null) { result = ATFSStop(sender); activeID = -1; return result; }
			if (ATFPStop != null) { result = ATFPStop(); activeID = -1; return result; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickStopAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
		case BLBehaviourLibrary.DestroyAction : 
			if (init) {
				if (AIFDestroy != null) {
					if (AIFDestroy(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (AIFSDestroy != null) {
					if (AIFSDestroy(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			if (ATFDestroy != null) { result = ATFDestroy(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (ATFSDestroy != null) { result = ATFSDestroy(sender); activeID = -1; return result; }
			if (ATFPDestroy != null) { result = ATFPDestroy(); activeID = -1; return result; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
		case BLBehaviourLibrary.NotifyDeathAction : 
			if (init) {
				if (AIFNotifyDeath != null) {
					if (AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (AIFSNotifyDeath != null) {
					if (AIFSNotifyDeath(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (ATFSNotifyDeath != null) { result = ATFSNotifyDeath(sender); activeID = -1; return result; }
			if (ATFPNotifyDeath != null) { result = ATFPNotifyDeath(); activeID = -1; return result; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
		case BLBehaviourLibrary.AdjustExperienceAction : 
			if (init) {
				if (AIFAdjustExperience != null) {
					if (AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (AIFSAdjustExperience != null) {
					if (AIFSAdjustExperience(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			if (ATFAdjustExperience != null) { result = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (ATFSAdjustExperience != null) { result = ATFSAdjustExperience(sender); activeID = -1; return result; }
			if (ATFPAdjustExperience != null) { result = ATFPAdjustExperience(); activeID = -1; return result; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
		case BLBehaviourLibrary.DieEffectAction : 
			if (init) {
				if (AIFDieEffect != null) {
					if (AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (AIFSDieEffect != null) {
					if (AIFSDieEffect(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			if (ATFDieEffect != null) { result = ATFDieEffect(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (ATFSDieEffect != null) { result = ATFSDieEffect(sender); activeID = -1; return result; }
			if (ATFPDieEffect != null) { result = ATFPDieEffect(); activeID = -1; return result; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
		case BLBehaviourLibrary.StartAnimationAction : 
			if (init) {
				if (AIFStartAnimation != null) {
					if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (AIFSStartAnimation != null) {
					if (AIFSStartAnimation(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			if (ATFStartAnimation != null) { result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (ATFSStartAnimation != null) { result = ATFSStartAnimation(sender); activeID = -1; return result; }
			if (ATFPStartAnimation != null) { result = ATFPStartAnimation(); activeID = -1; return result; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
		case BLBehaviourLibrary.WalkRandomDirAction : 
			if (init) {
				if (AIFWalkRandomDir != null) {
					if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (AIFSWalkRandomDir != null) {
					if (AIFSWalkRandomDir(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (ATFSWalkRandomDir != null) { result = ATFSWalkRandomDir(sender); activeID = -1; return result; }
			if (ATFPWalkRandomDir != null) { result = ATFPWalkRandomDir(); activeID = -1; return result; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
		case BLBehaviourLibrary.RandomRotateAction : 
			if (init) {
				if (AIFRandomRotate != null) {
					if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (AIFSRandomRotate != null) {
					if (AIFSRandomRotate(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			if (ATFRandomRotate != null) { result = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (ATFSRandomRotate != null) { result = ATFSRandomRotate(sender); activeID = -1; return result; }
			if (ATFPRandomRotate != null) { result = ATFPRandomRotate(); activeID = -1; return result; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
		// Decorators go through the same init-then-tick dispatch as actions. Duration uses the
		// DIF/DTF slots and the impl's Duration methods.
		case BLBehaviourLibrary.DurationDecorator : 
			if (init) {
				if (DIFDuration != null) {
					if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (DIFSDuration != null) {
					if (DIFSDuration(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			if (DTFDuration != null) { result = DTFDuration(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (DTFSDuration != null) { result = DTFSDuration(sender); activeID = -1; return result; }
			if (DTFPDuration != null) { result = DTFPDuration(); activeID = -1; return result; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
		// WhileAliveDecorator is the only id this class itself passes to TickAgent. Tick1 passes
		// it with an empty string and 0 as parameters.
		case BLBehaviourLibrary.WhileAliveDecorator : 
			if (init) {
				if (DIFWhileAlive != null) {
					if (DIFWhileAlive(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (DIFSWhileAlive != null) {
					if (DIFSWhileAlive(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
			}
			if (DTFWhileAlive != null) { result = DTFWhileAlive(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
			if (DTFSWhileAlive != null) { result = DTFSWhileAlive(sender); activeID = -1; return result; }
			if (DTFPWhileAlive != null) { result = DTFPWhileAlive(); activeID = -1; return result; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl) agent).TickWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result;
			}
			break;
	}
	// Fallback for an unknown id, or for a known id with no forward when the agent is not a
	// BABehaviourLibrary_BehaviourImpl. The init flag is passed on, but the string, float and data
	// parameters are not.
	result = agent.Tick(sender, init);
	activeID = -1;
	return result;
}
/// <summary>
/// Mirror of TickAgent for resets, without an init step. A registered reset forward ends the call
/// right away, so agent.Reset is not called. The BABehaviourLibrary_BehaviourImpl path instead
/// falls through to agent.Reset after the id-specific reset, and an unknown id also ends up there.
/// </summary>
public override void ResetAgent(IAgent agent, int id, Tree sender, System.String stringParameter, System.Single floatParameter, System.Object data) {
	activeID = id;
	switch (id) {
		case BLBehaviourLibrary.WaitAction : 
			// Each reset forward is called and the method returns at once. Reset forwards return
			// nothing, so no result is passed back.
			if (ARFWait != null) { ARFWait(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSWait != null) { ARFSWait(sender); activeID = -1; return; }
			// The property form is a setter, so a reset is expressed by assigning
			// BehaveResult.Success to it.
			if (ARFPWait != null) { ARFPWait(BehaveResult.Success); activeID = -1; return; }
			// Unlike the forward paths above, this path breaks instead of returning, so an impl
			// agent receives both ResetWaitAction and agent.Reset.
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case BLBehaviourLibrary.StopAction : 
			if (ARFStop != null) { ARFStop(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSStop != null) { ARFSStop(sender); activeID = -1; return; }
			if (ARFPStop != null) { ARFPStop(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case BLBehaviourLibrary.DestroyAction : 
			if (ARFDestroy != null) { ARFDestroy(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSDestroy != null) { ARFSDestroy(sender); activeID = -1; return; }
			if (ARFPDestroy != null) { ARFPDestroy(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetDestroyAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case BLBehaviourLibrary.NotifyDeathAction : 
			if (ARFNotifyDeath != null) { ARFNotifyDeath(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSNotifyDeath != null) { ARFSNotifyDeath(sender); activeID = -1; return; }
			if (ARFPNotifyDeath != null) { ARFPNotifyDeath(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case BLBehaviourLibrary.AdjustExperienceAction : 
			if (ARFAdjustExperience != null) { ARFAdjustExperience(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSAdjustExperience != null) { ARFSAdjustExperience(sender); activeID = -1; return; }
			if (ARFPAdjustExperience != null) { ARFPAdjustExperience(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case BLBehaviourLibrary.DieEffectAction : 
			if (ARFDieEffect != null) { ARFDieEffect(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSDieEffect != null) { ARFSDieEffect(sender); activeID = -1; return; }
			if (ARFPDieEffect != null) { ARFPDieEffect(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetDieEffectAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case BLBehaviourLibrary.StartAnimationAction : 
			if (ARFStartAnimation != null) { ARFStartAnimation(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSStartAnimation != null) { ARFSStartAnimation(sender); activeID = -1; return; }
			if (ARFPStartAnimation != null) { ARFPStartAnimation(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case BLBehaviourLibrary.WalkRandomDirAction : 
			if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSWalkRandomDir != null) { ARFSWalkRandomDir(sender); activeID = -1; return; }
			if (ARFPWalkRandomDir != null) { ARFPWalkRandomDir(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case BLBehaviourLibrary.RandomRotateAction : 
			if (ARFRandomRotate != null) { ARFRandomRotate(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSRandomRotate != null) { ARFSRandomRotate(sender); activeID = -1; return; }
			if (ARFPRandomRotate != null) { ARFPRandomRotate(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case BLBehaviourLibrary.DurationDecorator : 
			if (DRFDuration != null) { DRFDuration(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSDuration != null) { DRFSDuration(sender); activeID = -1; return; }
			if (DRFPDuration != null) { DRFPDuration(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetDurationDecorator(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case BLBehaviourLibrary.WhileAliveDecorator : 
			if (DRFWhileAlive != null) { DRFWhileAlive(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSWhileAlive != null) { DRFSWhileAlive(sender); activeID = -1; return; }
			if (DRFPWhileAlive != null) { DRFPWhileAlive(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data);
			}
			break;
	}
	// Reached from the impl path, from a known id with no reset source, and from unknown ids.
	agent.Reset(sender);
	activeID = -1;
}
/// <summary>
/// Registers the full-signature init forward for id. A non-null value clears the short form for the
/// same id, so at most one init form is set. A null value clears only the full form and leaves any
/// short form in place. Example: registering a short WaitAction init and then passing a null
/// TickForward for WaitAction keeps the short one active.
/// </summary>
public override void SetInitForward(int id, TickForward init) {
	switch (id) {
		case BLBehaviourLibrary.WaitAction : 
			AIFWait = init;
			if (init != null) { AIFSWait = null; }
			break;
		case BLBehaviourLibrary.StopAction : 
			AIFStop = init;
			if (init != null) { AIFSStop = null; }
			break;
		case BLBehaviourLibrary.DestroyAction : 
			AIFDestroy = init;
			if (init != null) { AIFSDestroy = null; }
			break;
		case BLBehaviourLibrary.NotifyDeathAction : 
			AIFNotifyDeath = init;
			if (init != null) { AIFSNotifyDeath = null; }
			break;
		case BLBehaviourLibrary.AdjustExperienceAction : 
			AIFAdjustExperience = init;
			if (init != null) { AIFSAdjustExperience = null; }
			break;
		case BLBehaviourLibrary.DieEffectAction : 
			AIFDieEffect = init;
			if (init != null) { AIFSDieEffect = null; }
			break;
		case BLBehaviourLibrary.StartAnimationAction : 
			AIFStartAnimation = init;
			if (init != null) { AIFSStartAnimation = null; }
			break;
		case BLBehaviourLibrary.WalkRandomDirAction : 
			AIFWalkRandomDir = init;
			if (init != null) { AIFSWalkRandomDir = null; }
			break;
		case BLBehaviourLibrary.RandomRotateAction : 
			AIFRandomRotate = init;
			if (init != null) { AIFSRandomRotate = null; }
			break;
		case BLBehaviourLibrary.DurationDecorator : 
			DIFDuration = init;
			if (init != null) { DIFSDuration = null; }
			break;
		case BLBehaviourLibrary.WhileAliveDecorator : 
			DIFWhileAlive = init;
			if (init != null) { DIFSWhileAlive = null; }
			break;
		// Ids outside the eleven handled cases are not stored. The logged message includes the id
		// and how BLBehaviourLibrary classifies it, as action and as decorator.
		default : 
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
	}
}
/// <summary>
/// Registers the full tick forward. A non-null value clears both the short and property tick forms
/// for the id, keeping at most one tick form set; a null value clears only this form.
/// </summary>
public override void SetTickForward(int id, TickForward tick) {
	switch (id) {
		case BLBehaviourLibrary.WaitAction : 
			ATFWait = tick;
			if (tick != null) { ATFSWait = null; }
			if (tick != null) { ATFPWait = null; }
			break;
		case BLBehaviourLibrary.StopAction : 
			ATFStop = tick;
			if (tick != null) { ATFSStop = null; }
			if (tick != null) { ATFPStop = null; }
			break;
		case BLBehaviourLibrary.DestroyAction : 
			ATFDestroy = tick;
			if (tick != null) { ATFSDestroy = null; }
			if (tick != null) { ATFPDestroy = null; }
			break;
		case BLBehaviourLibrary.NotifyDeathAction : 
			ATFNotifyDeath = tick;
			if (tick != null) { ATFSNotifyDeath = null; }
			if (tick != null) { ATFPNotifyDeath = null; }
			break;
		case BLBehaviourLibrary.AdjustExperienceAction : 
			ATFAdjustExperience = tick;
			if (tick != null) { ATFSAdjustExperience = null; }
			if (tick != null) { ATFPAdjustExperience = null; }
			break;
		case BLBehaviourLibrary.DieEffectAction : 
			ATFDieEffect = tick;
			if (tick != null) { ATFSDieEffect = null; }
			if (tick != null) { ATFPDieEffect = null; }
			break;
		case BLBehaviourLibrary.StartAnimationAction : 
			ATFStartAnimation = tick;
			if (tick != null) { ATFSStartAnimation = null; }
			if (tick != null) { ATFPStartAnimation = null; }
			break;
		case BLBehaviourLibrary.WalkRandomDirAction : 
			ATFWalkRandomDir = tick;
			if (tick != null) { ATFSWalkRandomDir = null; }
			if (tick != null) { ATFPWalkRandomDir = null; }
			break;
		case BLBehaviourLibrary.RandomRotateAction : 
			ATFRandomRotate = tick;
			if (tick != null) { ATFSRandomRotate = null; }
			if (tick != null) { ATFPRandomRotate = null; }
			break;
		case BLBehaviourLibrary.DurationDecorator : 
			DTFDuration = tick;
			if (tick != null) { DTFSDuration = null; }
			if (tick != null) { DTFPDuration = null; }
			break;
		case BLBehaviourLibrary.WhileAliveDecorator : 
			DTFWhileAlive = tick;
			if (tick != null) { DTFSWhileAlive = null; }
			if (tick != null) { DTFPWhileAlive = null; }
			break;
		default : 
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
	}
}
/// <summary>
/// Full reset forward, with the same rule: a non-null value clears the short and property reset
/// forms for the id.
/// </summary>
public override void SetResetForward(int id, ResetForward reset) {
	switch (id) {
		case BLBehaviourLibrary.WaitAction : 
			ARFWait = reset;
			if (reset != null) { ARFSWait = null; }
			if (reset != null) { ARFPWait = null; }
			break;
		case BLBehaviourLibrary.StopAction : 
			ARFStop = reset;
			if (reset != null) { ARFSStop = null; }
			if (reset != null) { ARFPStop = null; }
			break;
		case BLBehaviourLibrary.DestroyAction : 
			ARFDestroy = reset;
			if (reset != null) { ARFSDestroy = null; }
			if (reset != null) { ARFPDestroy = null; }
			break;
		case BLBehaviourLibrary.NotifyDeathAction : 
			ARFNotifyDeath = reset;
			if (reset != null) { ARFSNotifyDeath = null; }
			if (reset != null) { ARFPNotifyDeath = null; }
			break;
		case BLBehaviourLibrary.AdjustExperienceAction : 
			ARFAdjustExperience = reset;
			if (reset != null) { ARFSAdjustExperience = null; }
			if (reset != null) { ARFPAdjustExperience = null; }
			break;
		case BLBehaviourLibrary.DieEffectAction : 
			ARFDieEffect = reset;
			if (reset != null) { ARFSDieEffect = null; }
			if (reset != null) { ARFPDieEffect = null; }
			break;
		case BLBehaviourLibrary.StartAnimationAction : 
			ARFStartAnimation = reset;
			if (reset != null) { ARFSStartAnimation = null; }
			if (reset != null) { ARFPStartAnimation = null; }
			break;
		case BLBehaviourLibrary.WalkRandomDirAction : 
			ARFWalkRandomDir = reset;
			if (reset != null) { ARFSWalkRandomDir = null; }
			if (reset != null) { ARFPWalkRandomDir = null; }
			break;
		case BLBehaviourLibrary.RandomRotateAction : 
			ARFRandomRotate = reset;
			if (reset != null) { ARFSRandomRotate = null; }
			if (reset != null) { ARFPRandomRotate = null; }
			break;
		case BLBehaviourLibrary.DurationDecorator : 
			DRFDuration = reset;
			if (reset != null) { DRFSDuration = null; }
			if (reset != null) { DRFPDuration = null; }
			break;
		case BLBehaviourLibrary.WhileAliveDecorator : 
			DRFWhileAlive = reset;
			if (reset != null) { DRFSWhileAlive = null; }
			if (reset != null) { DRFPWhileAlive = null; }
			break;
		default : 
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
	}
}
/// <summary>
/// Short-form counterpart of the init registration above. The forward receives only the sender
/// tree, and a non-null value clears the full form.
/// </summary>
public override void SetInitForward(int id, TickForwardShort init) {
	switch (id) {
		case BLBehaviourLibrary.WaitAction : 
			AIFSWait = init;
			if (init != null) { AIFWait = null; }
			break;
		case BLBehaviourLibrary.StopAction : 
			AIFSStop = init;
			if (init != null) { AIFStop = null; }
			break;
		case BLBehaviourLibrary.DestroyAction : 
			AIFSDestroy = init;
			if (init != null) { AIFDestroy = null; }
			break;
		case BLBehaviourLibrary.NotifyDeathAction : 
			AIFSNotifyDeath = init;
			if (init != null) { AIFNotifyDeath = null; }
			break;
		case BLBehaviourLibrary.AdjustExperienceAction : 
			AIFSAdjustExperience = init;
			if (init != null) { AIFAdjustExperience = null; }
			break;
		case BLBehaviourLibrary.DieEffectAction : 
			AIFSDieEffect = init;
			if (init != null) { AIFDieEffect = null; }
			break;
		case BLBehaviourLibrary.StartAnimationAction : 
			AIFSStartAnimation = init;
			if (init != null) { AIFStartAnimation = null; }
			break;
		case BLBehaviourLibrary.WalkRandomDirAction : 
			AIFSWalkRandomDir = init;
			if (init != null) { AIFWalkRandomDir = null; }
			break;
		case BLBehaviourLibrary.RandomRotateAction : 
			AIFSRandomRotate = init;
			if (init != null) { AIFRandomRotate = null; }
			break;
		case BLBehaviourLibrary.DurationDecorator : 
			DIFSDuration = init;
			if (init != null) { DIFDuration = null; }
			break;
		case BLBehaviourLibrary.WhileAliveDecorator : 
			DIFSWhileAlive = init;
			if (init != null) { DIFWhileAlive = null; }
			break;
		default : 
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
	}
}
/// <summary>
/// Short tick forward, which receives only the sender; a non-null value clears the full and
/// property tick forms.
/// </summary>
public override void SetTickForward(int id, TickForwardShort tick) {
	switch (id) {
		case BLBehaviourLibrary.WaitAction : 
			ATFSWait = tick;
			if (tick != null) { ATFWait = null; }
			if (tick != null) { ATFPWait = null; }
			break;
		case BLBehaviourLibrary.StopAction : 
			ATFSStop = tick;
			if (tick != null) { ATFStop = null; }
			if (tick != null) { ATFPStop = null; }
			break;
		case BLBehaviourLibrary.DestroyAction : 
			ATFSDestroy = tick;
			if (tick != null) { ATFDestroy = null; }
			if (tick != null) { ATFPDestroy = null; }
			break;
		case BLBehaviourLibrary.NotifyDeathAction : 
			ATFSNotifyDeath = tick;
			if (tick != null) { ATFNotifyDeath = null; }
			if (tick != null) { ATFPNotifyDeath = null; }
			break;
		case BLBehaviourLibrary.AdjustExperienceAction : 
			ATFSAdjustExperience = tick;
			if (tick != null) { ATFAdjustExperience = null; }
			if (tick != null) { ATFPAdjustExperience = null; }
			break;
		case BLBehaviourLibrary.DieEffectAction : 
			ATFSDieEffect = tick;
			if (tick != null) { ATFDieEffect = null; }
			if (tick != null) { ATFPDieEffect = null; }
			break;
		case BLBehaviourLibrary.StartAnimationAction : 
			ATFSStartAnimation = tick;
			if (tick != null) { ATFStartAnimation = null; }
			if (tick != null) { ATFPStartAnimation = null; }
			break;
		case BLBehaviourLibrary.WalkRandomDirAction : 
			ATFSWalkRandomDir = tick;
			if (tick != null) { ATFWalkRandomDir = null; }
			if (tick != null) { ATFPWalkRandomDir = null; }
			break;
		case BLBehaviourLibrary.RandomRotateAction : 
			ATFSRandomRotate = tick;
			if (tick != null) { ATFRandomRotate = null; }
			if (tick != null) { ATFPRandomRotate = null; }
			break;
		case BLBehaviourLibrary.DurationDecorator : 
			DTFSDuration = tick;
			if (tick != null) { DTFDuration = null; }
			if (tick != null) { DTFPDuration = null; }
			break;
		case BLBehaviourLibrary.WhileAliveDecorator : 
			DTFSWhileAlive = tick;
			if (tick != null) { DTFWhileAlive = null; }
			if (tick != null) { DTFPWhileAlive = null; }
			break;
		default : 
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
	}
}
/// <summary>
/// Short reset forward; a non-null value clears the full and property reset forms.
/// </summary>
public override void SetResetForward(int id, ResetForwardShort reset) {
	switch (id) {
		case BLBehaviourLibrary.WaitAction : 
			ARFSWait = reset;
			if (reset != null) { ARFWait = null; }
			if (reset != null) { ARFPWait = null; }
			break;
		case BLBehaviourLibrary.StopAction : 
			ARFSStop = reset;
			if (reset != null) { ARFStop = null; }
			if (reset != null) { ARFPStop = null; }
			break;
		case BLBehaviourLibrary.DestroyAction : 
			ARFSDestroy = reset;
			if (reset != null) { ARFDestroy = null; }
			if (reset != null) { ARFPDestroy = null; }
			break;
		case BLBehaviourLibrary.NotifyDeathAction : 
			ARFSNotifyDeath = reset;
			if (reset != null) { ARFNotifyDeath = null; }
			if (reset != null) { ARFPNotifyDeath = null; }
			break;
		case BLBehaviourLibrary.AdjustExperienceAction : 
			ARFSAdjustExperience = reset;
			if (reset != null) { ARFAdjustExperience = null; }
			if (reset != null) { ARFPAdjustExperience = null; }
			break;
		case BLBehaviourLibrary.DieEffectAction : 
			ARFSDieEffect = reset;
			if (reset != null) { ARFDieEffect = null; }
			if (reset != null) { ARFPDieEffect = null; }
			break;
		case BLBehaviourLibrary.StartAnimationAction : 
			ARFSStartAnimation = reset;
			if (reset != null) { ARFStartAnimation = null; }
			if (reset != null) { ARFPStartAnimation = null; }
			break;
		case BLBehaviourLibrary.WalkRandomDirAction : 
			ARFSWalkRandomDir = reset;
			if (reset != null) { ARFWalkRandomDir = null; }
			if (reset != null) { ARFPWalkRandomDir = null; }
			break;
		case BLBehaviourLibrary.RandomRotateAction : 
			ARFSRandomRotate = reset;
			if (reset != null) { ARFRandomRotate = null; }
			if (reset != null) { ARFPRandomRotate = null; }
			break;
		case BLBehaviourLibrary.DurationDecorator : 
			DRFSDuration = reset;
			if (reset != null) { DRFDuration = null; }
			if (reset != null) { DRFPDuration = null; }
			break;
		case BLBehaviourLibrary.WhileAliveDecorator : 
			DRFSWhileAlive = reset;
			if (reset != null) { DRFWhileAlive = null; }
			if (reset != null) { DRFPWhileAlive = null; }
			break;
		default : 
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
	}
}
/// <summary>
/// Property tick forward: a parameterless delegate whose return value becomes the tick result.
/// ReflectForwards uses it for a property getter. A non-null value clears the full and short tick
/// forms.
/// </summary>
public override void SetTickForward(int id, TickForwardProperty tick) {
	switch (id) {
		case BLBehaviourLibrary.WaitAction : 
			ATFPWait = tick;
			if (tick != null) { ATFWait = null; }
			if (tick != null) { ATFSWait = null; }
			break;
		case BLBehaviourLibrary.StopAction : 
			ATFPStop = tick;
			if (tick != null) { ATFStop = null; }
			if (tick != null) { ATFSStop = null; }
			break;
		case BLBehaviourLibrary.DestroyAction : 
			ATFPDestroy = tick;
			if (tick != null) { ATFDestroy = null; }
			if (tick != null) { ATFSDestroy = null; }
			break;
		case BLBehaviourLibrary.NotifyDeathAction : 
			ATFPNotifyDeath = tick;
			if (tick != null) { ATFNotifyDeath = null; }
			if (tick != null) { ATFSNotifyDeath = null; }
			break;
		case BLBehaviourLibrary.AdjustExperienceAction : 
			ATFPAdjustExperience = tick;
			if (tick != null) { ATFAdjustExperience = null; }
			if (tick != null) { ATFSAdjustExperience = null; }
			break;
		case BLBehaviourLibrary.DieEffectAction : 
			ATFPDieEffect = tick;
			if (tick != null) { ATFDieEffect = null; }
			if (tick != null) { ATFSDieEffect = null; }
			break;
		case BLBehaviourLibrary.StartAnimationAction : 
			ATFPStartAnimation = tick;
			if (tick != null) { ATFStartAnimation = null; }
			if (tick != null) { ATFSStartAnimation = null; }
			break;
		case BLBehaviourLibrary.WalkRandomDirAction : 
			ATFPWalkRandomDir = tick;
			if (tick != null) { ATFWalkRandomDir = null; }
			if (tick != null) { ATFSWalkRandomDir = null; }
			break;
		case BLBehaviourLibrary.RandomRotateAction : 
			ATFPRandomRotate = tick;
			if (tick != null) { ATFRandomRotate = null; }
			if (tick != null) { ATFSRandomRotate = null; }
			break;
		case BLBehaviourLibrary.DurationDecorator : 
			DTFPDuration = tick;
			if (tick != null) { DTFDuration = null; }
			if (tick != null) { DTFSDuration = null; }
			break;
		case BLBehaviourLibrary.WhileAliveDecorator : 
			DTFPWhileAlive = tick;
			if (tick != null) { DTFWhileAlive = null; }
			if (tick != null) { DTFSWhileAlive = null; }
			break;
		default : 
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
	}
}
/// <summary>
/// Property reset forward: ResetAgent calls it with BehaveResult.Success, and ReflectForwards binds
/// it to a property setter. A non-null value clears the full and short reset forms.
/// </summary>
public override void SetResetForward(int id, ResetForwardProperty reset) {
	switch (id) {
		case BLBehaviourLibrary.WaitAction : 
			ARFPWait = reset;
			if (reset != null) { ARFWait = null; }
			if (reset != null) { ARFSWait = null; }
			break;
		case BLBehaviourLibrary.StopAction : 
			ARFPStop = reset;
			if (reset != null) { ARFStop = null; }
			if (reset != null) { ARFSStop = null; }
			break;
		case BLBehaviourLibrary.DestroyAction : 
			ARFPDestroy = reset;
			if (reset != null) { ARFDestroy = null; }
			if (reset != null) { ARFSDestroy = null; }
			break;
		case BLBehaviourLibrary.NotifyDeathAction : 
			ARFPNotifyDeath = reset;
			if (reset != null) { ARFNotifyDeath = null; }
			if (reset != null) { ARFSNotifyDeath = null; }
			break;
		case BLBehaviourLibrary.AdjustExperienceAction : 
			ARFPAdjustExperience = reset;
			if (reset != null) { ARFAdjustExperience = null; }
			if (reset != null) { ARFSAdjustExperience = null; }
			break;
		case BLBehaviourLibrary.DieEffectAction : 
			ARFPDieEffect = reset;
			if (reset != null) { ARFDieEffect = null; }
			if (reset != null) { ARFSDieEffect = null; }
			break;
		case BLBehaviourLibrary.StartAnimationAction : 
			ARFPStartAnimation = reset;
			if (reset != null) { ARFStartAnimation = null; }
			if (reset != null) { ARFSStartAnimation = null; }
			break;
		case BLBehaviourLibrary.WalkRandomDirAction : 
			ARFPWalkRandomDir = reset;
			if (reset != null) { ARFWalkRandomDir = null; }
			if (reset != null) { ARFSWalkRandomDir = null; }
			break;
		case BLBehaviourLibrary.RandomRotateAction : 
			ARFPRandomRotate = reset;
			if (reset != null) { ARFRandomRotate = null; }
			if (reset != null) { ARFSRandomRotate = null; }
			break;
		case BLBehaviourLibrary.DurationDecorator : 
			DRFPDuration = reset;
			if (reset != null) { DRFDuration = null; }
			if (reset != null) { DRFSDuration = null; }
			break;
		case BLBehaviourLibrary.WhileAliveDecorator : 
			DRFPWhileAlive = reset;
			if (reset != null) { DRFWhileAlive = null; }
			if (reset != null) { DRFSWhileAlive = null; }
			break;
		default : 
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
	}
}
/// <summary>
/// Binds forwards for all eleven ids from public instance members of target, found by name. For
/// each id it looks for Init, Tick and Reset methods taking (Tree, String, Single, IAgent, Object).
/// For each role still missing, it then tries a version taking only Tree, and finally a
/// BehaveResult property named like the id for a tick or reset. Ids with no matching member keep
/// the forwards they already had, because a Set method is called only for a member that was found.
/// </summary>
public override void ReflectForwards(System.Object target) {
	// A null target binds nothing and leaves all slots as they were.
	if (target != null) {
		System.Type type = target.GetType();
		bool ifShort, atfShort, arfShort;
		bool atfSetProperty, arfSetProperty;
		MethodInfo initS;
		MethodInfo tickS;
		MethodInfo resetS;
		PropertyInfo propertyInfo;
		// The same locals are reused for every id, so the form flags must be cleared before each
		// block. Otherwise a short or property flag left over from the previous id would select
		// the wrong delegate type.
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		// Full-signature lookup by name and parameter list. A same-named method with a different
		// parameter list is not found here, but it may still match the short lookup below.
		initS = type.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		// A method that exists but does not return BehaveResult is treated as missing and can
		// still be replaced by the short lookup. Reset methods must return void instead.
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		// For each role, the short lookup runs only if the full lookup found nothing, and it sets
		// the matching short flag when it succeeds. A full-signature method therefore wins over a
		// short one with the same name. The first if starts on the same line as the reset
		// return-type check.
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		// Property fallback: a public, non-indexed property named after the id with type
		// BehaveResult. It fills only roles that are still empty: its getter becomes the tick when
		// no tick method was found, and its setter becomes the reset when no reset method was
		// found. Init never comes from a property.
		propertyInfo = type.GetProperty("WaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			// GetGetMethod returns null for a property without a public getter. The null check at
			// registration then skips the tick, even though the property flag is set.
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			// A read-only property likewise yields no setter, so no reset comes from it. Example:
			// with a WaitAction property that has get and set, plus TickWaitAction(Tree), the
			// short tick method is kept, the getter is ignored, and the setter becomes the reset.
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		// The flags choose the delegate type, and Delegate.CreateDelegate binds the method to
		// target. If the method cannot be bound to that delegate type, CreateDelegate throws, and
		// nothing here catches the exception.
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.WaitAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.WaitAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		// At most one of atfSetProperty and atfShort is true, because the getter is taken only
		// when no tick method was found. When both are false, the method has the full signature.
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.WaitAction, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.WaitAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.WaitAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		// Reset registration follows the same rule. Because a non-null Set call clears the other
		// forms for that id, reflecting over another target later replaces, rather than adds to,
		// the forwards for every member it finds.
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.WaitAction, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.WaitAction, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.WaitAction, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
		// StopAction block: the same lookups with Stop in the member names.
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		initS = type.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		propertyInfo = type.GetProperty("StopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.StopAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.StopAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.StopAction, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.StopAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.StopAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.StopAction, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.StopAction, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.StopAction, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		initS = type.GetMethod("InitDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		propertyInfo = type.GetProperty("DestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.DestroyAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.DestroyAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.DestroyAction, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.DestroyAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.DestroyAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.DestroyAction, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.DestroyAction, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.DestroyAction, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		initS = type.GetMethod("InitNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		propertyInfo = type.GetProperty("NotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.NotifyDeathAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.NotifyDeathAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.NotifyDeathAction, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.NotifyDeathAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.NotifyDeathAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.NotifyDeathAction, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.NotifyDeathAction, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.NotifyDeathAction, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		initS = type.GetMethod("InitAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		propertyInfo = type.GetProperty("AdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.AdjustExperienceAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.AdjustExperienceAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.AdjustExperienceAction, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.AdjustExperienceAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.AdjustExperienceAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.AdjustExperienceAction, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.AdjustExperienceAction, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.AdjustExperienceAction, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		initS = type.GetMethod("InitDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		propertyInfo = type.GetProperty("DieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.DieEffectAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.DieEffectAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.DieEffectAction, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.DieEffectAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.DieEffectAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.DieEffectAction, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.DieEffectAction, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.DieEffectAction, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		initS = type.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		propertyInfo = type.GetProperty("StartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.StartAnimationAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.StartAnimationAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.StartAnimationAction, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.StartAnimationAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.StartAnimationAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.StartAnimationAction, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.StartAnimationAction, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.StartAnimationAction, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		initS = type.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		propertyInfo = type.GetProperty("WalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.WalkRandomDirAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.WalkRandomDirAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.WalkRandomDirAction, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.WalkRandomDirAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.WalkRandomDirAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.WalkRandomDirAction, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.WalkRandomDirAction, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.WalkRandomDirAction, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		initS = type.GetMethod("InitRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		propertyInfo = type.GetProperty("RandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.RandomRotateAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.RandomRotateAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.RandomRotateAction, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.RandomRotateAction, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.RandomRotateAction, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.RandomRotateAction, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.RandomRotateAction, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.RandomRotateAction, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
		// The two decorator blocks look for Init, Tick and Reset methods ending in Decorator, and
		// for properties named DurationDecorator and WhileAliveDecorator.
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		initS = type.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		propertyInfo = type.GetProperty("DurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.DurationDecorator, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.DurationDecorator, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.DurationDecorator, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.DurationDecorator, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.DurationDecorator, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.DurationDecorator, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.DurationDecorator, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.DurationDecorator, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
		ifShort = atfShort = arfShort = atfSetProperty = arfSetProperty = false;
		initS = type.GetMethod("InitWhileAliveDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
		tickS = type.GetMethod("TickWhileAliveDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
		resetS = type.GetMethod("ResetWhileAliveDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
		if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }			if (initS == null) {
				initS = type.GetMethod("InitWhileAliveDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (initS == null || initS.ReturnType != typeof(BehaveResult)) { initS = null; }
				ifShort = initS != null;
			}
			if (tickS == null) {
				tickS = type.GetMethod("TickWhileAliveDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (tickS == null || tickS.ReturnType != typeof(BehaveResult)) { tickS = null; }
				atfShort = tickS != null;
			}
			if (resetS == null) {
				resetS = type.GetMethod("ResetWhileAliveDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (resetS == null || resetS.ReturnType != typeof(void)) { resetS = null; }
				arfShort = resetS != null;
			}
		propertyInfo = type.GetProperty("WhileAliveDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);
		if (propertyInfo != null) {
			if (tickS == null) { tickS = propertyInfo.GetGetMethod(); atfSetProperty = true; }
			if (resetS == null) { resetS = propertyInfo.GetSetMethod(); arfSetProperty = true; }
		}
		if (initS != null) {
			if (ifShort) { SetInitForward(BLBehaviourLibrary.WhileAliveDecorator, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initS)); }
			else { SetInitForward(BLBehaviourLibrary.WhileAliveDecorator, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initS)); }
		}
		if (tickS != null) {
			if (atfSetProperty) { SetTickForward(BLBehaviourLibrary.WhileAliveDecorator, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickS)); }
			else if (atfShort) { SetTickForward(BLBehaviourLibrary.WhileAliveDecorator, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickS)); }
			else { SetTickForward(BLBehaviourLibrary.WhileAliveDecorator, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickS)); }
		}
		if (resetS != null) {
			if (arfSetProperty) { SetResetForward(BLBehaviourLibrary.WhileAliveDecorator, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetS)); }
			else if (arfShort) { SetResetForward(BLBehaviourLibrary.WhileAliveDecorator, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetS)); }
			else { SetResetForward(BLBehaviourLibrary.WhileAliveDecorator, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetS)); }
		}
	}
}

/* PATH REFERENCE STRUCTURE */
private bool init1 = true;
/// <summary>
/// Subtrees created in the constructor: ref2 is the second step of the sequence, and ref3 is the
/// child gated by the WhileAlive decorator in the first step. Both are ticked with the incoming
/// agent and sender.
/// </summary>
private Tree ref2 = null ;
private Tree ref3 = null ;

	#region FULL BRANCH

	/// <summary>
	/// First step: the WhileAliveDecorator gates the ref3 subtree. Decorator Success ticks ref3
	/// once, and the step ends with ref3's result if ref3 finished. Decorator Failure ends the step
	/// with Success without ticking ref3. Any other decorator result ticks ref3 and keeps the step
	/// Running, restarting ref3 whenever it finishes. Example: the decorator returns Running for
	/// three ticks while ref3 succeeds each time, so ref3 is reset and ticked anew each time. On
	/// the fourth tick the decorator fails, Reset1 runs, and the sequence moves on to step 1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst1 = true;
		Behave.Runtime.BehaveResult result1;
		// The dispatch goes through sender, not this, so when another tree ticks this one, that
		// tree's forwards and agent handle the decorator. init1 is true on the first tick after a
		// reset, so init runs once per activation.
		Behave.Runtime.BehaveResult result0 = sender.TickAgent(agent, BLBehaviourLibrary.WhileAliveDecorator, init1, sender, string.Empty, 0, data);
		// Recorded after the call, so it names the decorator even when TickAgent returned Failure.
		sender.LastTickedDecorator = BLBehaviourLibrary.WhileAliveDecorator;
		switch (result0){
			case Behave.Runtime.BehaveResult.Success :
				result1 = Tick3(agent, sender, data);
				switch(result1) {
					case Behave.Runtime.BehaveResult.Success :
						Reset1(agent, sender, data);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure :
						Reset1(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;
				}
				// The decorator has now been ticked without ending the step, so later ticks pass
				// init false until Reset1 sets init1 back.
				init1 = false;
				break;
			// A failing WhileAlive decorator ends this step successfully. Reset1 calls ResetAgent
			// for the decorator and resets ref3 if it was ticked.
			case Behave.Runtime.BehaveResult.Failure :
				Reset1(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			// Covers Running and any other result from the decorator that is neither Success nor
			// Failure.
			default :
				result1 = Tick3(agent, sender, data);
				switch(result1) {
					case Behave.Runtime.BehaveResult.Success :
					case Behave.Runtime.BehaveResult.Failure :
						// A finished ref3 is reset so the next tick starts it afresh; the
						// decorator is neither reset nor re-initialised, and the step stays
						// Running. Tick3 has already reset ref3 on Success or Failure, so this
						// call returns at Reset3's rst3 guard.
						Reset3(agent, sender, data);
						break;
				}
				init1 = false;
				break;
		}
		// Both the decorator-Success branch, while ref3 is still running, and the default branch
		// end up here.
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Set by Tick1 and cleared by Reset1, so the decorator's ResetAgent call happens once per
	/// activation of this step.
	/// </summary>
	private bool rst1 = false;
	/// <summary>
	/// Resets the first step: re-arms init1, lets the decorator reset through the sender's
	/// ResetAgent, then resets ref3 if Tick3 has run since ref3's last reset.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst1) { return; }
		init1 = true;
		// Passes the same empty string and 0 as the tick call in Tick1, so a forward receives
		// matching parameters for init, tick and reset.
		sender.ResetAgent(agent, BLBehaviourLibrary.WhileAliveDecorator, sender, string.Empty, 0, data);
		Reset3(agent, sender, data);
		rst1 = false;
	}

	#endregion

	/// <summary>
	/// Guard flag for Reset2, set by Tick2 and cleared by Reset2.
	/// </summary>
	private bool rst2 = false;
	/// <summary>
	/// Second step: ticks ref2 and passes its result up. ref2 is reset when it finishes, so the
	/// next activation starts it from the beginning.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst2 = true;
		Behave.Runtime.BehaveResult result2 = ref2.Tick(agent, sender, data);
		// The subtree's context replaces this tree's, so ActiveContext reports ref2's context
		// while this step runs.
		activeContext = (BLBehaviourLibrary.ContextType) ref2.ActiveContext;
		switch (result2) {
			case Behave.Runtime.BehaveResult.Success :
				Reset2(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure :
				Reset2(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Calls ref2.Reset only if Tick2 has run since the last reset. Tick2 already calls this on
	/// Success or Failure, so a later Reset0 finds rst2 false and skips it.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst2) { return; }
		ref2.Reset(agent, sender, data);
		rst2 = false;
	}
	/// <summary>
	/// Guard flag for Reset3, set by Tick3 and cleared by Reset3.
	/// </summary>
	private bool rst3 = false;
	/// <summary>
	/// Ticks ref3, the gated child of the first step, in the same way as Tick2: a finished result
	/// resets ref3 before returning, and Running leaves it untouched.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst3 = true;
		Behave.Runtime.BehaveResult result3 = ref3.Tick(agent, sender, data);
		// While the first step's child runs, the reported context follows ref3.
		activeContext = (BLBehaviourLibrary.ContextType) ref3.ActiveContext;
		switch (result3) {
			case Behave.Runtime.BehaveResult.Success :
				Reset3(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure :
				Reset3(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Called from Tick3 when ref3 finishes, from the default branch of Tick1, and from Reset1. The
	/// rst3 guard makes ref3.Reset run once after ref3 has been ticked, however many of these
	/// callers reach it.
	/// </summary>
	private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst3) { return; }
		ref3.Reset(agent, sender, data);
		rst3 = false;
	}
}
