/*
 * Runs a fixed behaviour tree as a hand-unrolled state machine, where each node is a TickN/ResetN
 * method pair whose position is kept in idxN, rstN and initN fields. Tick enters at Tick0, a
 * two-step sequence: first play "walk" and seek a target, then stop, play one of four attack
 * animations chosen by the agent's priority selection, attack, and wait. Leaf nodes do not act
 * themselves; they call sender.TickAgent or sender.ResetAgent with an action id, a string and a
 * float. TickAgent and ResetAgent send each action id to an init, tick or reset delegate
 * registered through SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and fall
 * back to the agent's own Tick or Reset when none is set.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryNPCT44 : Behave.Runtime.Tree {
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Numeric id of the action or decorator most recently written through LastTickedAction or
	/// LastTickedDecorator.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// While true, a Tick is in progress, so Reset only records resetRequest instead of tearing
	/// down nodes mid-walk.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Copy of the init flag given to the current TickAgent call.
	/// </summary>
	private bool init;
	/// <summary>
	/// Per-action delegates: AIF runs on an action's first tick, ATF on every tick and ARF on
	/// reset; a null entry makes TickAgent or ResetAgent fall back to the agent itself.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	/// <summary>
	/// idxN is the child position of composite node N; rstN is set when node N is ticked and
	/// cleared by ResetN, so a reset skips subtrees that never ran since the last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	private int idx1;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private int idx6;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;

	/// <summary>
	/// Builds the tree for an agent and, when reflectAgent is true, binds the five action delegates
	/// from that agent by name.
	/// </summary>
	internal BTBehaviourLibraryNPCT44(IAgent agent, bool reflectAgent) {
		
		activeComponent = -1;
		
		activeID = -1;
		
		activeStringParameter = string.Empty;
		
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		
		init2 = true;
		
		init3 = true;
		
		init5 = true;
		
		init6 = true;
		
		init7 = true;
		
		init8 = true;
		
		init9 = true;
		
		init10 = true;
		
		init11 = true;
		
		init12 = true;
		
		Core.Init();
		if (resetRequest)
		{
		}
		
		// The base tree is initialised with the agent before reflection runs, so ReflectForwards
		// sees an initialised tree.
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryNPCT44(IAgent agent)
		: this(agent, true)
	 {
	}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// initN is true when leaf N's next TickAgent call is the first tick of its action, which lets
	/// the init delegate run then.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;

	/// <summary>
	/// Calls only Core.Init; unlike the other constructors it neither runs base.Init nor binds any
	/// delegates.
	/// </summary>
	internal BTBehaviourLibraryNPCT44()
	{
		Core.Init();
	}

	public override Type LibraryActions 
	{
        get { return typeof(BLBehaviourLibraryNPC.ActionType); }
    }

	public override int ActiveContext
	{
        set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
    }

	public override float Frequency
	{
        get { return 1f; }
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
        // Stores the value both as the typed action and as the plain integer in lastTicked; a
        // later LastTickedDecorator write overwrites lastTicked.
        set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }
    }

	public override int LastTickedDecorator
	{
        set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }

	public override string Name
	{
        get { return "NPC/ThiefChase"; }
    }

	public override string ToString()
	{
        return this.Name;
    }

	public override int ActiveComponent
	{
        get { return activeComponent; }
    }

	public override Tree ActiveReferenceTree
	{
        get { return activeReferenceTree; }
    }

	public override byte[] AssetData
	{
        get { return null; }
    }

	/// <summary>
	/// Always reports plugged; assigned values are discarded.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set {}
    }

	/// <summary>
	/// Records which node is being ticked and clears the reference tree, because no node here
	/// delegates to a subtree.
	/// </summary>
	private void SetActiveComponent( int id )
	{
		activeComponent = id;
		int L = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Publishes agent and data for the duration of one walk from Tick0, then clears them, so
	/// ActiveAgent and ActiveData are only non-null during Tick or Reset.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult L = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested by a delegate during this tick runs only now, after the walk has
		// finished and tickActive is false.
		if (resetRequest){Reset(agent, sender, data);}
		return L;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Called from inside a tick, the reset is deferred; Tick performs it after Tick0 returns.
		if (tickActive){resetRequest = true; return;}
		
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// Executes one leaf action by id: 8, 10, 11, 12 and 2 are the only ids handled. For example, a
	/// first tick of id 10 with AIFStartAnimation returning Running yields Running without calling
	/// ATFStartAnimation. If the init delegate returns anything else, the tick delegate still runs
	/// in the same call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult L = BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int i = id;
		switch (i){
		case 8:
			if (init && (object)AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running){
				L = BehaveResult.Running;
			} else if ((object)ATFSeekTarget != null){
				L = ATFSeekTarget(sender);
			} else {
				// With no tick delegate registered, the agent itself handles the action.
				L = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 10:
			if (init && (object)AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running){
				L = BehaveResult.Running;
			} else if ((object)ATFStartAnimation != null){
				L = ATFStartAnimation(sender);
			} else {
				L = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 11:
			if (init && (object)AIFStop != null && AIFStop(sender) == BehaveResult.Running){
				L = BehaveResult.Running;
			} else if ((object)ATFStop != null){
				L = ATFStop(sender);
			} else {
				L = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			if (init && (object)AIFWait != null && AIFWait(sender) == BehaveResult.Running){
				L = BehaveResult.Running;
			} else if ((object)ATFWait != null){
				L = ATFWait(sender);
			} else {
				L = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 2:
			if (init && (object)AIFAttack != null && AIFAttack(sender) == BehaveResult.Running){
				L = BehaveResult.Running;
			} else if ((object)ATFAttack != null){
				L = ATFAttack(sender);
			} else {
				L = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Any other id logs an error and fails the calling leaf, which then fails its enclosing
		// sequence.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + (id), new object[]{});
			L = BehaveResult.Failure;
			break;
		}
		// The string and float parameters are only meaningful during the call, so they are cleared
		// before returning.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return L;
	}

	/// <summary>
	/// Resets one leaf action by id, using the registered reset delegate or else the agent's Reset.
	/// Unknown ids also reach the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int i = id;
		switch (i){
		case 8:
			// With a delegate present the method returns here, after clearing only activeID.
			if ((object)ARFSeekTarget != null){ARFSeekTarget(sender); activeID = -1; return;}
			goto default;
		case 10:
			if ((object)ARFStartAnimation != null){ARFStartAnimation(sender); activeID = -1; return;}
			goto default;
		case 11:
			if ((object)ARFStop != null){ARFStop(sender); activeID = -1; return;}
			goto default;
		case 12:
			if ((object)ARFWait != null){ARFWait(sender); activeID = -1; return;}
			goto default;
		case 2:
			if ((object)ARFAttack != null){ARFAttack(sender); activeID = -1; return;}
			goto default;
		default:
			sender.ActiveAgent.Reset(sender);
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores an init delegate for a known action id and returns false, storing nothing, for any
	/// other id; SetTickForward and SetResetForward follow the same pattern.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int i = id;
		switch (i){
		case 8:
			AIFSeekTarget = init;
			break;
		case 10:
			AIFStartAnimation = init;
			break;
		case 11:
			AIFStop = init;
			break;
		case 12:
			AIFWait = init;
			break;
		case 2:
			AIFAttack = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		int i = id;
		switch (i){
		case 8:
			ATFSeekTarget = tick;
			break;
		case 10:
			ATFStartAnimation = tick;
			break;
		case 11:
			ATFStop = tick;
			break;
		case 12:
			ATFWait = tick;
			break;
		case 2:
			ATFAttack = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		int i = id;
		switch (i){
		case 8:
			ARFSeekTarget = reset;
			break;
		case 10:
			ARFStartAnimation = reset;
			break;
		case 11:
			ARFStop = reset;
			break;
		case 12:
			ARFWait = reset;
			break;
		case 2:
			ARFAttack = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Passes each of the five action ids with its action name to the base class's ReflectForwards
	/// for the given target; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null){return;}
		
		base.ReflectForwards(target, 11, "StopAction");
		base.ReflectForwards(target, 10, "StartAnimationAction");
		base.ReflectForwards(target, 12, "WaitAction");
		base.ReflectForwards(target, 8, "SeekTargetAction");
		base.ReflectForwards(target, 2, "AttackAction");
	}

	/// <summary>
	/// Root sequence: child 0 walks and seeks, child 1 runs the attack chain. Trace: the tick where
	/// Tick1 succeeds moves idx0 to 1 and returns Running, so the attack chain starts on the next
	/// tick. When Tick4 succeeds, idx0 reaches 2 and the root resets and succeeds, so the following
	/// Tick starts again at "walk".
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult L;
		switch (idx0){
		case 0:
			L = Tick1(sender);
			break;
		case 1:
			L = Tick4(sender);
			break;
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}		switch (L){
		// Success of a child advances to the next one; success of the last child completes the
		// sequence.
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2){
				Reset0(sender);
				return BehaveResult.Success;
			}
			if (idx0 - 1 == 1){ return Tick0(sender); }
			return BehaveResult.Running;
		// Any child failure resets the whole root, so the next Tick restarts from the first child.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		 }
	}

	/// <summary>
	/// Clears the position and resets both children only if the root has run since the last reset.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0){return;}
		
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence of play "walk" then seek target; success of the first child returns Running, so
	/// seeking begins on the following tick.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult L;
		switch (idx1){
		case 0:
			L = Tick2(sender);
			break;
		case 1:
			L = Tick3(sender);
			break;
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}		switch (L){
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 2){
				Reset1(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		 }
	}

	private void Reset1(Tree sender)
	{
		if (!rst1){return;}
		
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	/// <summary>
	/// Leaf for action 10 with "walk". After a Running result init2 turns false, so the init
	/// delegate fires only on the first tick of this run.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult L = sender.TickAgent( 10, init2, sender, "walk", 0.0f );
		sender.LastTickedAction = 10;
		init2 = L != BehaveResult.Running;
		switch (L){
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

	/// <summary>
	/// Reset sets init2 back to true so the next run counts as a first tick again, and tells the
	/// action to reset with the same parameters it was ticked with.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2){return;}
		
		init2 = true;
		sender.ResetAgent( 10, sender, "walk", 0.0f );
		rst2 = false;
	}

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Leaf for action 8 with an empty string and float 3.0, which TickAgent exposes as
		// ActiveFloatParameter during the call.
		BehaveResult L = sender.TickAgent( 8, init3, sender, string.Empty, 3.0f );
		sender.LastTickedAction = 8;
		init3 = L != BehaveResult.Running;
		switch (L){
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

	private void Reset3(Tree sender)
	{
		if (!rst3){return;}
		
		init3 = true;
		sender.ResetAgent( 8, sender, string.Empty, 3.0f );
		rst3 = false;
	}

	/// <summary>
	/// Attack sequence: stop, chosen animation, attack, wait. Success of stop goes straight on to
	/// the animation in the same tick, and success of attack goes straight on to wait. Success of
	/// the animation returns Running, so the attack starts a tick later. Wait succeeding makes idx4
	/// reach 4 and completes the sequence.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult L;
		switch (idx4){
		case 0:
			L = Tick5(sender);
			break;
		case 1:
			L = Tick6(sender);
			break;
		case 2:
			L = Tick11(sender);
			break;
		case 3:
			L = Tick12(sender);
			break;
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}		switch (L){
		case BehaveResult.Success:
			idx4++;
			if (idx4 >= 4){
				Reset4(sender);
				return BehaveResult.Success;
			}
			if (idx4 - 1 == 0){ return Tick4(sender); }
			if (idx4 - 1 == 2){ return Tick4(sender); }
			if (idx4 - 1 == 3){ return Tick4(sender); }
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		 }
	}

	private void Reset4(Tree sender)
	{
		if (!rst4){return;}
		
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset11(sender);
		Reset12(sender);
		rst4 = false;
	}

	/// <summary>
	/// Leaf for action 11 with no string and a float of 0.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult L = sender.TickAgent( 11, init5, sender, string.Empty, 0.0f );
		sender.LastTickedAction = 11;
		init5 = L != BehaveResult.Running;
		switch (L){
		case BehaveResult.Success:
			Reset5(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
	 	}
	}

	private void Reset5(Tree sender)
	{
		if (!rst5){return;}
		
		init5 = true;
		sender.ResetAgent( 11, sender, string.Empty, 0.0f );
		rst5 = false;
	}

	/// <summary>
	/// Priority selector. The agent is asked to choose only when init6 is true, that is on this
	/// node's first tick since its last reset. PriorityOutput1 to 4 pick children 7 to 10, and the
	/// choice is kept in idx6 while the child keeps running.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		if(init6){
			switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 2, 5, 17, 18, 19, 20, }))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1: idx6 = 7; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2: idx6 = 8; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3: idx6 = 9; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput4: idx6 = 10; break;
				// No usable priority fails the node at once, without running any child or
				// resetting this node.
				case BLBehaviourLibraryNPC.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		BehaveResult L = BehaveResult.Failure;
		switch (idx6){
		case 7:
			L = Tick7(sender);
			break;
		case 8:
			L = Tick8(sender);
			break;
		case 9:
			L = Tick9(sender);
			break;
		case 10:
			L = Tick10(sender);
			break;
		}
		switch (L){
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		// A running child holds the choice, so later ticks go back to the same child without
		// asking the agent again.
		case BehaveResult.Running:
			init6 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		 }
	}

	/// <summary>
	/// Restores init6 so the next run selects again, and resets all four children; ones that never
	/// ran are skipped by their own rst flags.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6){return;}
		
		init6 = true;
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		rst6 = false;
	}

	/// <summary>
	/// Tick7 to Tick10 share this shape: each ticks action 10 with its own animation string
	/// ("quick_stab", "knife_throw", "slash", "assasination_stab") and resets with that same
	/// string.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult L = sender.TickAgent( 10, init7, sender, "quick_stab", 0.0f );
		sender.LastTickedAction = 10;
		init7 = L != BehaveResult.Running;
		switch (L){
		case BehaveResult.Success:
			Reset7(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
	 	}
	}

	private void Reset7(Tree sender)
	{
		if (!rst7){return;}
		
		init7 = true;
		sender.ResetAgent( 10, sender, "quick_stab", 0.0f );
		rst7 = false;
	}

	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult L = sender.TickAgent( 10, init8, sender, "knife_throw", 0.0f );
		sender.LastTickedAction = 10;
		init8 = L != BehaveResult.Running;
		switch (L){
		case BehaveResult.Success:
			Reset8(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
	 	}
	}

	private void Reset8(Tree sender)
	{
		if (!rst8){return;}
		
		init8 = true;
		sender.ResetAgent( 10, sender, "knife_throw", 0.0f );
		rst8 = false;
	}

	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult L = sender.TickAgent( 10, init9, sender, "slash", 0.0f );
		sender.LastTickedAction = 10;
		init9 = L != BehaveResult.Running;
		switch (L){
		case BehaveResult.Success:
			Reset9(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
	 	}
	}

	private void Reset9(Tree sender)
	{
		if (!rst9){return;}
		
		init9 = true;
		sender.ResetAgent( 10, sender, "slash", 0.0f );
		rst9 = false;
	}

	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult L = sender.TickAgent( 10, init10, sender, "assasination_stab", 0.0f );
		sender.LastTickedAction = 10;
		init10 = L != BehaveResult.Running;
		switch (L){
		case BehaveResult.Success:
			Reset10(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
	 	}
	}

	private void Reset10(Tree sender)
	{
		if (!rst10){return;}
		
		init10 = true;
		sender.ResetAgent( 10, sender, "assasination_stab", 0.0f );
		rst10 = false;
	}

	/// <summary>
	/// Leaf for action 2 with no string and a float of 0.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult L = sender.TickAgent( 2, init11, sender, string.Empty, 0.0f );
		sender.LastTickedAction = 2;
		init11 = L != BehaveResult.Running;
		switch (L){
		case BehaveResult.Success:
			Reset11(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
	 	}
	}

	private void Reset11(Tree sender)
	{
		if (!rst11){return;}
		
		init11 = true;
		sender.ResetAgent( 2, sender, string.Empty, 0.0f );
		rst11 = false;
	}

	/// <summary>
	/// Leaf for action 12 with a float of 0.1, passed as ActiveFloatParameter; it is the last step
	/// before the whole tree succeeds.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult L = sender.TickAgent( 12, init12, sender, string.Empty, 0.1f );
		sender.LastTickedAction = 12;
		init12 = L != BehaveResult.Running;
		switch (L){
		case BehaveResult.Success:
			Reset12(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
	 	}
	}

	/// <summary>
	/// The last reset in the tree; Reset4 calls it after Reset11, and it reuses the parameters the
	/// tick used.
	/// </summary>
	private void Reset12(Tree sender)
	{
		if (!rst12){return;}
		
		init12 = true;
		sender.ResetAgent( 12, sender, string.Empty, 0.1f );
		rst12 = false;
	}

}
