/*
 * Runs one behaviour tree for a single agent: a two-step sequence of "while" loops, each looping
 * over sequences of animation actions and referenced subtrees. Tick sets the agent and data for
 * one pass, descends through the numbered TickN methods, then clears them and applies any reset
 * that was requested during the pass. Every action and decorator call goes through the sender
 * tree's TickAgent and ResetAgent. Those route by numeric ID to init, tick and reset delegates,
 * falling back to the agent's own Tick or Reset. Each node N keeps a rstN flag and, for sequences,
 * an idxN cursor, and ResetN undoes only the nodes that have actually run.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Specialized tree class for BehaviourLibraryFantasy.
/// </summary>
public class BTBehaviourLibraryFantasyT0 : global::Behave.Runtime.Tree
{
	#region Members
		/// <summary>
		/// Holds the float argument of the action or decorator being dispatched. It is set only
		/// during TickAgent or ResetAgent and put back to 0 afterwards, so ActiveFloatParameter
		/// means something only inside those calls.
		/// </summary>
		float activeFloatParameter;
		/// <summary>
		/// Agent and data for the pass in progress. They are non-null only inside Tick or Reset,
		/// which is how Tick4, Tick10 and Tick14 pass them on when they read them through the
		/// sender.
		/// </summary>
		Behave.Runtime.IAgent activeAgent;
		object activeData;
		/// <summary>
		/// The referenced subtree of the component last entered, chosen in SetActiveComponent; it
		/// is null for every component but 4, 10 and 14.
		/// </summary>
		Behave.Runtime.Tree activeReferenceTree;
		float lastTickTime;
		/// <summary>
		/// Receives the ID from whichever LastTickedAction or LastTickedDecorator setter ran last,
		/// so it mixes action and decorator IDs.
		/// </summary>
		int lastTicked;
		/// <summary>
		/// While tickActive is true, Reset does not run; it sets resetRequest, and Tick performs
		/// the reset after Tick0 returns.
		/// </summary>
		bool tickActive;
		bool resetRequest;
		/// <summary>
		/// Copy of the init flag from the latest TickAgent call; unlike the ID and parameters it is
		/// not cleared when the call ends.
		/// </summary>
		bool init;
		/// <summary>
		/// Per-action delegates: AIF runs only on an init tick and can veto with Failure, ATF
		/// replaces the agent's Tick, and ARF replaces the agent's Reset. Any of them left null
		/// falls back to the agent.
		/// </summary>
		TickForward AIFStartAnimation;
		TickForward ATFStartAnimation;
		ResetForward ARFStartAnimation;
		TickForward AIFStop;
		TickForward ATFStop;
		ResetForward ARFStop;
		TickForward AIFWait;
		TickForward ATFWait;
		ResetForward ARFWait;
		TickForward AIFWalkRandomDir;
		TickForward ATFWalkRandomDir;
		ResetForward ARFWalkRandomDir;
		TickForward AIFSeekTarget;
		TickForward ATFSeekTarget;
		ResetForward ARFSeekTarget;
		TickForward AIFAttack;
		TickForward ATFAttack;
		ResetForward ARFAttack;
		TickForward AIFEvadeTarget;
		TickForward ATFEvadeTarget;
		ResetForward ARFEvadeTarget;
		/// <summary>
		/// The same three delegate roles for the five decorators, read by TickAgent and ResetAgent
		/// under decorator IDs 16, 25, 22, 18 and 21.
		/// </summary>
		TickForward DIFDuration;
		TickForward DTFDuration;
		ResetForward DRFDuration;
		TickForward DIFWhileTargetNotInRange;
		TickForward DTFWhileTargetNotInRange;
		ResetForward DRFWhileTargetNotInRange;
		TickForward DIFWhileTargetInRange;
		TickForward DTFWhileTargetInRange;
		ResetForward DRFWhileTargetInRange;
		TickForward DIFWhileHealth;
		TickForward DTFWhileHealth;
		ResetForward DRFWhileHealth;
		TickForward DIFWhileNotHealth;
		TickForward DTFWhileNotHealth;
		ResetForward DRFWhileNotHealth;
		/// <summary>
		/// idxN is the child cursor of sequence node N. rstN is true once node N has been ticked
		/// since its last reset, and ResetN does nothing while it is false, so repeated resets
		/// never call ResetAgent twice.
		/// </summary>
		int idx0;
		bool rst0;
		bool rst1;
		int idx2;
		bool rst2;
		bool rst3;
		bool rst4;
		bool rst5;
		int idx6;
		bool rst6;
		bool rst7;
		int idx8;
		bool rst8;
		bool rst9;
		bool rst10;
		bool rst11;
		int idx12;
		bool rst12;
		bool rst13;
		bool rst14;
	#endregion

	#region Constructors
		internal BTBehaviourLibraryFantasyT0(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
		{
			// Writes the same starting values that the field initializers already give. It then
			// initializes the runtime core before the base Init(agent), so the tree is set up
			// before any delegates are reflected from the agent.
			activeComponent = -1;
			activeID = -1;
			activeStringParameter = string.Empty;
			activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
			lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
			// The initN flags start true, so the first TickAgent call for each decorator or action
			// reports an init tick and its AIF or DIF delegate runs.
			init1 = true;
			init3 = true;
			ref4 = new BTBehaviourLibraryFantasyT4();
			init5 = true;
			init7 = true;
			init9 = true;
			ref10 = new BTBehaviourLibraryFantasyT1();
			init11 = true;
			init13 = true;
			ref14 = new BTBehaviourLibraryFantasyT3();
			Behave.Runtime.Core.Init();
			this.Init(agent);
			// With reflectAgent false no delegates are looked up, so every ID falls back to
			// sender.ActiveAgent until Set*Forward is called.
			if (reflectAgent) this.ReflectForwards(agent);
		}
		
		/// <summary>
		/// Convenience overload that always reflects delegates from the agent.
		/// </summary>
		internal BTBehaviourLibraryFantasyT0(Behave.Runtime.IAgent agent) : this (agent, true) {}
		
		#region Subtrees
		#endregion
	#endregion
	
	// Ignore unassigned warnings (subtrees are always assigned)
	#pragma warning disable 0219, CS0649

	#region Subtrees
		int activeComponent = -1;
		int activeID = -1;
		string activeStringParameter = string.Empty;
		BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
		BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		bool init1 = true;
		bool init3 = true;
		BTBehaviourLibraryFantasyT4 ref4 = new BTBehaviourLibraryFantasyT4();
		bool init5 = true;
		bool init7 = true;
		bool init9 = true;
		BTBehaviourLibraryFantasyT1 ref10 = new BTBehaviourLibraryFantasyT1();
		bool init11 = true;
		bool init13 = true;
		BTBehaviourLibraryFantasyT3 ref14 = new BTBehaviourLibraryFantasyT3();

		/// <summary>
		/// Initializes only the runtime core, with no Init(agent) and no reflection, so all
		/// delegates stay null until assigned through SetInitForward, SetTickForward or
		/// SetResetForward.
		/// </summary>
		internal BTBehaviourLibraryFantasyT0() : base()
		{
			Behave.Runtime.Core.Init();
		}
	#endregion

	public override Type LibraryActions 			{ get { return typeof(BLBehaviourLibraryFantasy.ActionType); } }
	/// <summary>
	/// Write-only; Reset sets the stored context back to Unknown.
	/// </summary>
	public override int ActiveContext 				{ set { activeContext = (BLBehaviourLibraryFantasy.ContextType)value; } }
	public override float Frequency 				{ get { return 5.0f; } }
	public override string ActiveStringParameter 	{ get { return activeStringParameter; } }
	public override float ActiveFloatParameter 		{ get { return activeFloatParameter; } }
	public override global::Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData 				{ get { return activeData; } }
	/// <summary>
	/// The enum field and lastTicked are both written, so lastTicked tracks the latest of either
	/// setter.
	/// </summary>
	public override int LastTickedAction 			{ set { lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value; lastTicked = (int)lastTickedAction;} }
	public override int LastTickedDecorator 		{ set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
	public override string Name 					{ get { return "FANTASY/GoblinAgressive"; } }
	
	public override string ToString() { return Name; }
	
	public override int ActiveComponent { get { return activeComponent; } }
	public override global::Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	
	/// <summary>
	/// No serialized asset backs this tree; it returns null.
	/// </summary>
	public override byte[] AssetData { get { return null; } }
	
	/// <summary>
	/// Always reports true; assigning to it has no effect.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }
	
	/// <summary>
	/// Sets the active component by ID.
	/// </summary>
	/// <param name="id">The Component ID.</param>
	void SetActiveComponent(int id)
	{
		// Records the node number. Only the three subtree nodes map to a reference tree; for
		// example, SetActiveComponent(10) exposes ref10 and SetActiveComponent(11) sets it back to
		// null.
		activeComponent = id;
		
		switch(id)
		{
		    case 4: // BTBehaviourLibraryFantasyT4
		    	activeReferenceTree = ref4;
		    	break;
		    case 10: // BTBehaviourLibraryFantasyT1
		    	activeReferenceTree = ref10;
		    	break;
		    case 14: // BTBehaviourLibraryFantasyT3
		    	activeReferenceTree = ref14;
		    	break;
		    default:
		    	activeReferenceTree = null;
		    	break;
		}
	}
	
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Marks the pass as active before descending, so a Reset called from inside an action is
		// deferred rather than changing state mid-pass.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Stored at the start of each pass; nothing else in this class reads it.
		lastTickTime = Behave.Runtime.Resources.Time;
		
		Behave.Runtime.BehaveResult __result;
		// The whole pass starts from the root node 0 with the caller's sender, and that sender's
		// TickAgent routes every action and decorator.
		__result = Tick0(sender);
		
		
		// Clearing agent and data after the pass keeps ActiveAgent and ActiveData null between
		// ticks.
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		// handle reset requests
		if(resetRequest) Reset(agent, sender, data);
		
		return __result;
	}
	
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Check tick state. if ticking, flag for resetting when done
		if(tickActive)
		{
			// Deferred: Tick sees the flag after Tick0 returns and calls Reset again, when
			// tickActive is false.
			resetRequest = true;
			return;
		}
		else
		{
			// reset request denied
			this.resetRequest = false;
		}
		
		// Agent and data are set during Reset0, so nodes reading them through this tree see the
		// same agent as during a tick.
		activeAgent = agent;
		activeData = data;

		Reset0(sender);

		activeData = null;
		activeAgent = null;
		
		// reset tick state
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		// After the node resets, the last-ticked IDs and the context go back to Unknown so the
		// next pass starts without stale values.
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	}
	
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult __result;
		
		// agent parameters
		activeID = id;
		// The caller's init flag decides whether the AIF or DIF delegate runs on this call.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
		    case 9: // StartAnimationAction
		    	// Same for every ID. On an init tick a non-null init delegate returning Failure
		    	// ends the call with Failure. Any other result falls through in the same call to
		    	// the tick delegate, or to the agent's Tick when that is null. For example, with
		    	// init true, AIFWait returning Success and ATFWait null, the result is
		    	// sender.ActiveAgent.Tick(sender).
		    	if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(ATFStartAnimation != null) __result = ATFStartAnimation(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 11: // StopAction
		    	if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(ATFStop != null) __result = ATFStop(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 13: // WaitAction
		    	if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(ATFWait != null) __result = ATFWait(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 14: // WalkRandomDirAction
		    	if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(ATFWalkRandomDir != null) __result = ATFWalkRandomDir(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 7: // SeekTargetAction
		    	if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(ATFSeekTarget != null) __result = ATFSeekTarget(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 2: // AttackAction
		    	if(init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(ATFAttack != null) __result = ATFAttack(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 5: // EvadeTargetAction
		    	if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(ATFEvadeTarget != null) __result = ATFEvadeTarget(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 16: // DurationDecorator
		    	if(init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(DTFDuration != null) __result = DTFDuration(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 25: // WhileTargetNotInRangeDecorator
		    	if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(DTFWhileTargetNotInRange != null) __result = DTFWhileTargetNotInRange(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 22: // WhileTargetInRangeDecorator
		    	if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(DTFWhileTargetInRange != null) __result = DTFWhileTargetInRange(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 18: // WhileHealthDecorator
		    	if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(DTFWhileHealth != null) __result = DTFWhileHealth(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    case 21: // WhileNotHealthDecorator
		    	if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure) __result = Behave.Runtime.BehaveResult.Failure;
				else if(DTFWhileNotHealth != null) __result = DTFWhileNotHealth(sender);
				else __result = sender.ActiveAgent.Tick(sender);
		    	break;
		    default:
		    	// An unmatched ID logs an error and fails, so any enclosing node treats it as a
		    	// failed child.
		    	Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
		    	__result = Behave.Runtime.BehaveResult.Failure;
		    	break;
		}
		
		// clear IDs
		activeID = -1;
		// The parameters are cleared after every dispatch, so ActiveStringParameter and
		// ActiveFloatParameter are valid only inside the delegate or agent call.
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		
		return __result;
	}
	
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// agent parameters
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
		    case 9: // StartAnimationAction
		    	// When a reset delegate exists it handles the reset alone, the agent's Reset is
		    	// skipped, and the method returns early after clearing the ID.
		    	if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 11: // StopAction
		    	if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 13: // WaitAction
		    	if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 14: // WalkRandomDirAction
		    	if(ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 7: // SeekTargetAction
		    	if(ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 2: // AttackAction
		    	if(ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 5: // EvadeTargetAction
		    	if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 16: // DurationDecorator
		    	if(DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 25: // WhileTargetNotInRangeDecorator
		    	if(DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 22: // WhileTargetInRangeDecorator
		    	if(DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 18: // WhileHealthDecorator
		    	if(DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
		    	break;
		    case 21: // WhileNotHealthDecorator
		    	if(DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
		    	break;
		}

		// Reached when the ID has no reset delegate, including unmatched IDs, which are not logged
		// here, unlike in TickAgent.
		sender.ActiveAgent.Reset(sender);
		
		// clear IDs
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	public override bool SetInitForward(int id, TickForward init)
	{
		// Stores or replaces the init delegate for a known ID; passing null turns off the init
		// check for that ID. The result reports whether the ID was matched.
		switch(id)
		{
			case 9: // StartAnimationAction
				AIFStartAnimation = init;
				break;
			case 11: // StopAction
				AIFStop = init;
				break;
			case 13: // WaitAction
				AIFWait = init;
				break;
			case 14: // WalkRandomDirAction
				AIFWalkRandomDir = init;
				break;
			case 7: // SeekTargetAction
				AIFSeekTarget = init;
				break;
			case 2: // AttackAction
				AIFAttack = init;
				break;
			case 5: // EvadeTargetAction
				AIFEvadeTarget = init;
				break;
			case 16: // DurationDecorator
				DIFDuration = init;
				break;
			case 25: // WhileTargetNotInRangeDecorator
				DIFWhileTargetNotInRange = init;
				break;
			case 22: // WhileTargetInRangeDecorator
				DIFWhileTargetInRange = init;
				break;
			case 18: // WhileHealthDecorator
				DIFWhileHealth = init;
				break;
			case 21: // WhileNotHealthDecorator
				DIFWhileNotHealth = init;
				break;
		    default:
		    	// Unknown IDs leave every delegate unchanged.
		    	return false;
		}
		
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		// Same ID routing as SetInitForward, but for the tick delegate that TickAgent uses instead
		// of the agent's Tick.
		switch(id)
		{
			case 9: // StartAnimationAction
				ATFStartAnimation = tick;
				break;
			case 11: // StopAction
				ATFStop = tick;
				break;
			case 13: // WaitAction
				ATFWait = tick;
				break;
			case 14: // WalkRandomDirAction
				ATFWalkRandomDir = tick;
				break;
			case 7: // SeekTargetAction
				ATFSeekTarget = tick;
				break;
			case 2: // AttackAction
				ATFAttack = tick;
				break;
			case 5: // EvadeTargetAction
				ATFEvadeTarget = tick;
				break;
			case 16: // DurationDecorator
				DTFDuration = tick;
				break;
			case 25: // WhileTargetNotInRangeDecorator
				DTFWhileTargetNotInRange = tick;
				break;
			case 22: // WhileTargetInRangeDecorator
				DTFWhileTargetInRange = tick;
				break;
			case 18: // WhileHealthDecorator
				DTFWhileHealth = tick;
				break;
			case 21: // WhileNotHealthDecorator
				DTFWhileNotHealth = tick;
				break;
		    default:
		    	return false;
		}
		
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// Same ID routing, for the delegate ResetAgent uses instead of the agent's Reset.
		switch(id)
		{
			case 9: // StartAnimationAction
				ARFStartAnimation = reset;
				break;
			case 11: // StopAction
				ARFStop = reset;
				break;
			case 13: // WaitAction
				ARFWait = reset;
				break;
			case 14: // WalkRandomDirAction
				ARFWalkRandomDir = reset;
				break;
			case 7: // SeekTargetAction
				ARFSeekTarget = reset;
				break;
			case 2: // AttackAction
				ARFAttack = reset;
				break;
			case 5: // EvadeTargetAction
				ARFEvadeTarget = reset;
				break;
			case 16: // DurationDecorator
				DRFDuration = reset;
				break;
			case 25: // WhileTargetNotInRangeDecorator
				DRFWhileTargetNotInRange = reset;
				break;
			case 22: // WhileTargetInRangeDecorator
				DRFWhileTargetInRange = reset;
				break;
			case 18: // WhileHealthDecorator
				DRFWhileHealth = reset;
				break;
			case 21: // WhileNotHealthDecorator
				DRFWhileNotHealth = reset;
				break;
		    default:
		    	return false;
		}
		
		return true;
	}
		
	/// <summary>
	/// Specialized reflection method.
	/// </summary>
	/// <param name="target">The tree agent.</param>
	public override void ReflectForwards(object target)
	{
		// A null target is ignored. Otherwise the base overload is called once for each of the
		// twelve IDs that TickAgent recognizes, with the matching name.
		if(target != null)
		{
			ReflectForwards(target, 9, "StartAnimationAction");
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 13, "WaitAction");
			ReflectForwards(target, 14, "WalkRandomDirAction");
			ReflectForwards(target, 7, "SeekTargetAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 5, "EvadeTargetAction");
			ReflectForwards(target, 16, "DurationDecorator");
			ReflectForwards(target, 25, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 22, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 18, "WhileHealthDecorator");
			ReflectForwards(target, 21, "WhileNotHealthDecorator");
		}
	}
	
	Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) //DynamicSelector
	{
		// Marks the root as touched so Reset0 will act.
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult __result;
		// Walks its two children in order, one child per tick. Success of the current child moves
		// the cursor on, and Failure of either child fails the node.
		switch(idx0)
		{
			case 0:
			__result = Tick1(sender); // WhileEndureSubtree
			break;
			
			case 1:
			__result = Tick5(sender); // WhileEvadeSubtree
			break;
			
			// A cursor past the last child resets and succeeds without ticking anything.
			default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		switch(__result)
		{
			case Behave.Runtime.BehaveResult.Success: // end tree
			// For example, when Tick1 succeeds idx0 becomes 1 and Running is returned; Tick5 is
			// first ticked on the next pass. When Tick5 succeeds idx0 becomes 2, so the node
			// resets and succeeds.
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
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset0(Behave.Runtime.Tree sender) //DynamicSelector
	{
		// Returns at once unless the node was ticked since its last reset; the child resets are
		// guarded the same way.
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender); // WhileEndureSubtree
		Reset5(sender); // WhileEvadeSubtree
		rst0 = false;
	}

	Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) //WhileEndureSubtree
	{
		// This is a while loop over decorator 25 with float argument 10.0 and child node 2.
		rst1 = true;
		SetActiveComponent(1);
		// init1 is true only on the first tick after a reset, so the decorator's init delegate
		// runs once per loop.
		Behave.Runtime.BehaveResult __result__ = sender.TickAgent(25, init1, sender, string.Empty, 10.0f); sender.LastTickedDecorator = 25;
		switch(__result__)
		{
			// When the decorator returns Success, the child is ticked and its own outcome ends the
			// loop; a Running child leaves the loop open.
			case Behave.Runtime.BehaveResult.Success: // probing
			switch(Tick2(sender)) // EndureSubtree
			{
				case Behave.Runtime.BehaveResult.Success: // end while
				Reset1(sender); // end while subtree
				return Behave.Runtime.BehaveResult.Success;

				case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender); // end while subtree
				return Behave.Runtime.BehaveResult.Failure;

				default: // switch to next node
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			
			// A failing decorator condition ends the loop as Success, not Failure, so the parent
			// sequence moves on.
			case Behave.Runtime.BehaveResult.Failure: // end while
			Reset1(sender); // end while subtree
			return Behave.Runtime.BehaveResult.Success;

			// When the decorator returns Running, the child keeps looping. If the child finishes
			// with either result, Reset2 rewinds it, and the next tick starts it again from its
			// first step.
			default: // active node
			switch(Tick2(sender)) // EndureSubtree
			{
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender); // end active node
				break;
			}
			// Cleared after any non-ending tick, so later calls to decorator 25 are not init ticks
			// until Reset1 runs.
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset1(Behave.Runtime.Tree sender) //WhileEndureSubtree
	{
		if(!rst1) return;
		init1 = true;
		// The decorator is reset with the same ID and arguments it was ticked with, before its
		// child is reset.
		sender.ResetAgent(25, sender, string.Empty, 10.0f);
		Reset2(sender); // EndureSubtree
		rst1 = false;
	}

	Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) //EndureSubtree
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult __result;
		// A two-step sequence: the "weapon_back" animation action, then referenced subtree ref4.
		switch(idx2)
		{
			case 0:
			__result = Tick3(sender); // ActionStartAnimation (StartAnimationAction)
			break;
			
			case 1:
			__result = Tick4(sender); // ActionSubtree1 (Subtree)
			break;
			
			default:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		switch(__result)
		{
			case Behave.Runtime.BehaveResult.Success: // end Sequence
			idx2++;
			if(idx2 >= 2)
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// When step 0 has just succeeded, Tick2 calls itself, so ref4 starts in the same pass.
			// For example, Tick3 succeeds, idx2 becomes 1, and the recursive call goes straight to
			// Tick4.
			if(idx2-1 == 0) return Tick2(sender);
			return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset2(Behave.Runtime.Tree sender) //EndureSubtree
	{
		if(!rst2) return;
		idx2 = 0;
		Reset3(sender); // ActionStartAnimation (StartAnimationAction)
		Reset4(sender); // ActionSubtree1 (Subtree)
		rst2 = false;
	}

	Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) //StartAnimationAction
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult __result__ = sender.TickAgent(9, init3, sender, "weapon_back", 0.0f); sender.LastTickedAction = 9;
		// init3 stays false only while the action reports Running. Its next call is then a
		// continuation, and a finished action is called with init true.
		init3 = __result__ != Behave.Runtime.BehaveResult.Running;
		if(__result__ == Behave.Runtime.BehaveResult.Success) // end node
		{
			// Reset3 calls ResetAgent for action 9 even when it succeeded, so the agent or reset
			// delegate cleans up after every completion.
			Reset3(sender); // end active node
			return Behave.Runtime.BehaveResult.Success;
		}
		if(__result__ == Behave.Runtime.BehaveResult.Failure) // end node
		{
			Reset3(sender); // end active node
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset3(Behave.Runtime.Tree sender) //StartAnimationAction
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(9, sender, "weapon_back", 0.0f);
		rst3 = false;
	}
	
	Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// The referenced tree is driven with this pass's agent and data, read through the sender,
		// and only its Success or Failure resets it.
		switch(ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
			
			case Behave.Runtime.BehaveResult.Failure:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset4(Behave.Runtime.Tree sender)
	{
		if(!rst4) return;
		// Resets the referenced tree with the sender's current agent and data; during Reset these
		// come from the values set in Reset.
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}

	Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) //WhileEvadeSubtree
	{
		rst5 = true;
		SetActiveComponent(5);
		// The same while pattern as Tick1, over decorator 22 with argument 10.0 and child node 6.
		Behave.Runtime.BehaveResult __result__ = sender.TickAgent(22, init5, sender, string.Empty, 10.0f); sender.LastTickedDecorator = 22;
		switch(__result__)
		{
			case Behave.Runtime.BehaveResult.Success: // probing
			switch(Tick6(sender)) // WhileEvadeInnerSubtree
			{
				case Behave.Runtime.BehaveResult.Success: // end while
				Reset5(sender); // end while subtree
				return Behave.Runtime.BehaveResult.Success;

				case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender); // end while subtree
				return Behave.Runtime.BehaveResult.Failure;

				default: // switch to next node
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			
			case Behave.Runtime.BehaveResult.Failure: // end while
			Reset5(sender); // end while subtree
			return Behave.Runtime.BehaveResult.Success;

			default: // active node
			switch(Tick6(sender)) // WhileEvadeInnerSubtree
			{
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender); // end active node
				break;
			}
			init5 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset5(Behave.Runtime.Tree sender) //WhileEvadeSubtree
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(22, sender, string.Empty, 10.0f);
		Reset6(sender); // WhileEvadeInnerSubtree
		rst5 = false;
	}

	Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) //WhileEvadeInnerSubtree
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult __result;
		// Like Tick0, a sequence of two while loops. After the first loop succeeds it returns
		// Running, so the second loop starts on the next pass.
		switch(idx6)
		{
			case 0:
			__result = Tick7(sender); // WhileHealth6PHpSubtree
			break;
			
			case 1:
			__result = Tick11(sender); // WhileNotHealth5PHpSubtree
			break;
			
			default:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		switch(__result)
		{
			case Behave.Runtime.BehaveResult.Success: // end Sequence
			idx6++;
			if(idx6 >= 2)
			{
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset6(Behave.Runtime.Tree sender) //WhileEvadeInnerSubtree
	{
		if(!rst6) return;
		// Rewinds the cursor, then resets both inner loops, each of which is a no-op unless it was
		// ticked.
		idx6 = 0;
		Reset7(sender); // WhileHealth6PHpSubtree
		Reset11(sender); // WhileNotHealth5PHpSubtree
		rst6 = false;
	}

	Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) //WhileHealth6PHpSubtree
	{
		rst7 = true;
		SetActiveComponent(7);
		// The same while pattern, over decorator 18 with argument 0.1 and child node 8.
		Behave.Runtime.BehaveResult __result__ = sender.TickAgent(18, init7, sender, string.Empty, 0.1f); sender.LastTickedDecorator = 18;
		switch(__result__)
		{
			case Behave.Runtime.BehaveResult.Success: // probing
			switch(Tick8(sender)) // WhileHealth6PHpInnerSubtree
			{
				case Behave.Runtime.BehaveResult.Success: // end while
				Reset7(sender); // end while subtree
				return Behave.Runtime.BehaveResult.Success;

				case Behave.Runtime.BehaveResult.Failure:
				Reset7(sender); // end while subtree
				return Behave.Runtime.BehaveResult.Failure;

				default: // switch to next node
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			
			case Behave.Runtime.BehaveResult.Failure: // end while
			Reset7(sender); // end while subtree
			return Behave.Runtime.BehaveResult.Success;

			default: // active node
			switch(Tick8(sender)) // WhileHealth6PHpInnerSubtree
			{
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure:
				Reset8(sender); // end active node
				break;
			}
			init7 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset7(Behave.Runtime.Tree sender) //WhileHealth6PHpSubtree
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(18, sender, string.Empty, 0.1f);
		Reset8(sender); // WhileHealth6PHpInnerSubtree
		rst7 = false;
	}

	Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) //WhileHealth6PHpInnerSubtree
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult __result;
		// The "weapon_out" animation action, then referenced subtree ref10, with the same
		// immediate step to the second child as Tick2.
		switch(idx8)
		{
			case 0:
			__result = Tick9(sender); // ActionSwitchWeapon2 (StartAnimationAction)
			break;
			
			case 1:
			__result = Tick10(sender); // ActionSubtree3 (Subtree)
			break;
			
			default:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		switch(__result)
		{
			case Behave.Runtime.BehaveResult.Success: // end Sequence
			idx8++;
			if(idx8 >= 2)
			{
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// The same-pass step from the animation action to ref10 as in Tick2.
			if(idx8-1 == 0) return Tick8(sender);
			return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset8(Behave.Runtime.Tree sender) //WhileHealth6PHpInnerSubtree
	{
		if(!rst8) return;
		idx8 = 0;
		Reset9(sender); // ActionSwitchWeapon2 (StartAnimationAction)
		Reset10(sender); // ActionSubtree3 (Subtree)
		rst8 = false;
	}

	Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) //StartAnimationAction
	{
		rst9 = true;
		SetActiveComponent(9);
		// Action 9 again, but with the string argument "weapon_out"; TickAgent routes it to the
		// same StartAnimation delegates as nodes 3 and 13.
		Behave.Runtime.BehaveResult __result__ = sender.TickAgent(9, init9, sender, "weapon_out", 0.0f); sender.LastTickedAction = 9;
		init9 = __result__ != Behave.Runtime.BehaveResult.Running;
		if(__result__ == Behave.Runtime.BehaveResult.Success) // end node
		{
			Reset9(sender); // end active node
			return Behave.Runtime.BehaveResult.Success;
		}
		if(__result__ == Behave.Runtime.BehaveResult.Failure) // end node
		{
			Reset9(sender); // end active node
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset9(Behave.Runtime.Tree sender) //StartAnimationAction
	{
		if(!rst9) return;
		init9 = true;
		// The reset passes the same string argument as the tick, so the reset delegate sees which
		// animation it is resetting.
		sender.ResetAgent(9, sender, "weapon_out", 0.0f);
		rst9 = false;
	}
	
	Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		// Drives ref10 exactly as Tick4 drives ref4.
		switch(ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success:
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
			
			case Behave.Runtime.BehaveResult.Failure:
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset10(Behave.Runtime.Tree sender)
	{
		if(!rst10) return;
		// Resets ref10 only if node 10 was ticked since its last reset.
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}

	Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) //WhileNotHealth5PHpSubtree
	{
		rst11 = true;
		SetActiveComponent(11);
		// The same while pattern, over decorator 21 with argument 0.1 and child node 12.
		Behave.Runtime.BehaveResult __result__ = sender.TickAgent(21, init11, sender, string.Empty, 0.1f); sender.LastTickedDecorator = 21;
		switch(__result__)
		{
			case Behave.Runtime.BehaveResult.Success: // probing
			switch(Tick12(sender)) // WhileNotHealth5PHpInnerSubtree
			{
				case Behave.Runtime.BehaveResult.Success: // end while
				Reset11(sender); // end while subtree
				return Behave.Runtime.BehaveResult.Success;

				case Behave.Runtime.BehaveResult.Failure:
				Reset11(sender); // end while subtree
				return Behave.Runtime.BehaveResult.Failure;

				default: // switch to next node
				init11 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			
			case Behave.Runtime.BehaveResult.Failure: // end while
			Reset11(sender); // end while subtree
			return Behave.Runtime.BehaveResult.Success;

			default: // active node
			switch(Tick12(sender)) // WhileNotHealth5PHpInnerSubtree
			{
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure:
				Reset12(sender); // end active node
				break;
			}
			init11 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset11(Behave.Runtime.Tree sender) //WhileNotHealth5PHpSubtree
	{
		if(!rst11) return;
		init11 = true;
		sender.ResetAgent(21, sender, string.Empty, 0.1f);
		Reset12(sender); // WhileNotHealth5PHpInnerSubtree
		rst11 = false;
	}

	Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) //WhileNotHealth5PHpInnerSubtree
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult __result;
		// The "weapon_back" animation action, then referenced subtree ref14, in the same two-step
		// layout as nodes 2 and 8.
		switch(idx12)
		{
			case 0:
			__result = Tick13(sender); // ActionSwitchWeapon4 (StartAnimationAction)
			break;
			
			case 1:
			__result = Tick14(sender); // ActionSubtree5 (Subtree)
			break;
			
			default:
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		switch(__result)
		{
			case Behave.Runtime.BehaveResult.Success: // end Sequence
			idx12++;
			if(idx12 >= 2)
			{
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// As in Tick2, finishing the animation step starts ref14 in the same pass.
			if(idx12-1 == 0) return Tick12(sender);
			return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure:
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset12(Behave.Runtime.Tree sender) //WhileNotHealth5PHpInnerSubtree
	{
		if(!rst12) return;
		idx12 = 0;
		Reset13(sender); // ActionSwitchWeapon4 (StartAnimationAction)
		Reset14(sender); // ActionSubtree5 (Subtree)
		rst12 = false;
	}

	Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) //StartAnimationAction
	{
		rst13 = true;
		SetActiveComponent(13);
		// The same action ID and string as node 3, but with its own init13 flag, so the two nodes
		// track init ticks separately.
		Behave.Runtime.BehaveResult __result__ = sender.TickAgent(9, init13, sender, "weapon_back", 0.0f); sender.LastTickedAction = 9;
		init13 = __result__ != Behave.Runtime.BehaveResult.Running;
		if(__result__ == Behave.Runtime.BehaveResult.Success) // end node
		{
			Reset13(sender); // end active node
			return Behave.Runtime.BehaveResult.Success;
		}
		if(__result__ == Behave.Runtime.BehaveResult.Failure) // end node
		{
			Reset13(sender); // end active node
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset13(Behave.Runtime.Tree sender) //StartAnimationAction
	{
		if(!rst13) return;
		init13 = true;
		sender.ResetAgent(9, sender, "weapon_back", 0.0f);
		rst13 = false;
	}
	
	Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		// Drives ref14 as Tick4 drives ref4, resetting it once it succeeds or fails.
		switch(ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success:
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Success;
			
			case Behave.Runtime.BehaveResult.Failure:
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset14(Behave.Runtime.Tree sender)
	{
		if(!rst14) return;
		// Resets ref14 only if node 14 ran since its last reset, which ends the reset chain that
		// starts at Reset0.
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}
}
