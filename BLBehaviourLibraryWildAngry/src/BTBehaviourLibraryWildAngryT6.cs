/*
 * Runs a behaviour tree one tick at a time, keeping its place between ticks in per-node fields.
 * Tick stores the agent and data, walks the nodes from Tick0 down, then clears them; a Reset that
 * arrives during a tick is held back and run once the tick ends. Sequence nodes (Tick0, Tick2,
 * Tick4, Tick6) keep their child index in idx fields, and decorator nodes (Tick1, Tick3, Tick5,
 * Tick7, Tick11) and the action node Tick9 call sender.TickAgent with a numeric id. TickAgent and
 * ResetAgent map each id to forward delegates registered through the Set*Forward methods or
 * ReflectForwards, falling back to the sender's active agent. Tick8, Tick10, Tick12, Tick13 and
 * Tick14 run nested trees held in the ref fields.
 */
using Behave.Runtime; 

public class BTBehaviourLibraryWildAngryT6:Tree
{
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only while Tick is running; Reset checks it to hold back a reset that arrives mid-tick.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick; Tick runs the held-back reset after it has cleared
	/// tickActive.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// Init flag for the id being ticked, stored by TickAgent and read by TickForwarded to decide
	/// whether to call the init forward.
	/// </summary>
	bool init;
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward AIFTaunt;
	TickForward ATFTaunt;
	ResetForward ARFTaunt;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience;
	TickForward ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFSendMessage;
	TickForward ATFSendMessage;
	ResetForward ARFSendMessage;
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
	TickForward DIFWhileAlive;
	TickForward DTFWhileAlive;
	ResetForward DRFWhileAlive;
	TickForward DIFWhileNotCreative;
	TickForward DTFWhileNotCreative;
	ResetForward DRFWhileNotCreative;
	TickForward DIFWhileTargetIsPlayer;
	TickForward DTFWhileTargetIsPlayer;
	ResetForward DRFWhileTargetIsPlayer;
	TickForward DIFWhileNotAngry;
	TickForward DTFWhileNotAngry;
	ResetForward DRFWhileNotAngry;
	TickForward DIFWhileTargetIsMob;
	TickForward DTFWhileTargetIsMob;
	ResetForward DRFWhileTargetIsMob;
	/// <summary>
	/// Index of the next child to run in the Tick0 sequence; 0 runs Tick1 and 1 runs Tick14. idx2,
	/// idx4 and idx6 do the same for their own sequences.
	/// </summary>
	int idx0;
	/// <summary>
	/// Each rst flag is set when its node is ticked and cleared by that node's Reset, so a Reset on
	/// a node that has not run since its last reset returns at once and does not call ResetAgent or
	/// reset its subtree again.
	/// </summary>
	bool rst0;
	bool rst1;
	int idx2;
	bool rst2;
	bool rst3;
	int idx4;
	bool rst4;
	bool rst5;
	int idx6;
	bool rst6;
	bool rst7;
	bool rst8;
	bool rst9;
	bool rst10;
	bool rst11;
	bool rst12;
	bool rst13;
	bool rst14;
	/// <summary>
	/// Node number last passed to SetActiveComponent, or -1 before any tick.
	/// </summary>
	int activeComponent=-1;
	/// <summary>
	/// Id of the action or decorator being dispatched by TickAgent or ResetAgent, or -1 between
	/// calls.
	/// </summary>
	int activeID=-1;
	string activeStringParameter=string.Empty;
	BLBehaviourLibraryWildAngry.ContextType activeContext=BLBehaviourLibraryWildAngry.ContextType.Unknown;
	BLBehaviourLibraryWildAngry.ActionType lastTickedAction=BLBehaviourLibraryWildAngry.ActionType.Unknown;
	BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator=BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	/// <summary>
	/// Each init flag says whether the next TickAgent call for that node passes init=true. It is
	/// cleared while the node keeps running and set again by the node's Reset, so the init forward
	/// runs only on the first tick of each run.
	/// </summary>
	bool init1=true;
	bool init3=true;
	bool init5=true;
	bool init7=true;
	/// <summary>
	/// The nested trees are created together with this tree and kept for its whole life; each ref
	/// field belongs to the node with the same number.
	/// </summary>
	BTBehaviourLibraryWildAngryT10 ref8=new BTBehaviourLibraryWildAngryT10();
	bool init9=true;
	BTBehaviourLibraryWildAngryT5 ref10=new BTBehaviourLibraryWildAngryT5();
	bool init11=true;
	BTBehaviourLibraryWildAngryT5 ref12=new BTBehaviourLibraryWildAngryT5();
	BTBehaviourLibraryWildAngryT10 ref13=new BTBehaviourLibraryWildAngryT10();
	BTBehaviourLibraryWildAngryT8 ref14=new BTBehaviourLibraryWildAngryT8();
	/// <summary>
	/// Init runs before ReflectForwards, so forwards found by reflection are set on a tree that is
	/// already initialised.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT6(IAgent agent,bool reflectAgent):base()
	{
		Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);

		}
	}
	/// <summary>
	/// The single-argument form always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT6(IAgent agent):this(agent,true)
	{
	}
	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryWildAngry.ActionType); }
	}
	public override int ActiveContext
	{
		set { activeContext=(BLBehaviourLibraryWildAngry.ContextType)value; }
	}
	public override float Frequency
	{
		get { return 3f; }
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
		set
		{
			lastTickedAction=(BLBehaviourLibraryWildAngry.ActionType)value;
			// lastTicked is written by both this setter and LastTickedDecorator, so it holds
			// whichever was set most recently.
			lastTicked=(int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator=(BLBehaviourLibraryWildAngry.DecoratorType)value;
			lastTicked=(int)lastTickedDecorator;
		}
	}
	public override string Name
	{
		get { return "WILD/FeralPigBehaviour"; }
	}
	public override string ToString()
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
	public override byte[] AssetData
	{
		get { return null; }
	}
	/// <summary>
	/// Always reports true; values assigned to it are ignored.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set { }
	}
	/// <summary>
	/// Records which node is running, and for the node numbers that hold nested trees (8, 10, 12,
	/// 13, 14) exposes that tree through ActiveReferenceTree; any other number sets it to null.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent=id;
		switch(id)
		{
		case 8: activeReferenceTree=ref8; break;
		case 10: activeReferenceTree=ref10; break;
		case 12: activeReferenceTree=ref12; break;
		case 13: activeReferenceTree=ref13; break;
		case 14: activeReferenceTree=ref14; break;
		default: activeReferenceTree=null; break;
		}
	}
	/// <summary>
	/// The agent and data are only held for the duration of the tick, so nodes read them through
	/// sender.ActiveAgent and sender.ActiveData while Tick0 runs and see null afterwards.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive=true;
		activeAgent=agent;
		activeData=data;
		lastTickTime=Resources.Time;
		BehaveResult result=Tick0(sender);
		activeData=null;
		activeAgent=null;
		tickActive=false;
		// A Reset requested by a node or forward during Tick0 was only flagged; it runs here,
		// after tickActive is false, so the node state is not torn down while the tree is still
		// walking it.
		if(resetRequest)
		{
			Reset(agent,sender,data);
		}
		return result;
	}
	/// <summary>
	/// Resets the node state from Reset0 down and clears the last ticked action, decorator and
	/// context. The agent and data are set first because node resets pass sender.ActiveAgent and
	/// sender.ActiveData to the nested trees.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Resetting mid-tick would clear idx and rst fields under a running node, so the reset is
		// only recorded and Tick runs it when it finishes.
		if(tickActive)
		{
			resetRequest=true;
			return;
		}
		resetRequest=false;
		activeAgent=agent;
		activeData=data;
		Reset0(sender);
		activeData=null;
		activeAgent=null;
		lastTickedAction=BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		activeContext=BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches a callback by id. Ids 1 to 14 go to the action forwards and 16 to 25 to the
	/// decorator forwards; the id, init flag and parameters are stored first so the forward can
	/// read them through the Active properties while it runs.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result;
		activeID=id;
		this.init=init;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		switch(id)
		{
		case 11: result=TickForwarded(AIFStop,ATFStop,sender); break;
		case 10: result=TickForwarded(AIFStartAnimation,ATFStartAnimation,sender); break;
		case 13: result=TickForwarded(AIFWait,ATFWait,sender); break;
		case 14: result=TickForwarded(AIFWalkRandomDir,ATFWalkRandomDir,sender); break;
		case 12: result=TickForwarded(AIFTaunt,ATFTaunt,sender); break;
		case 4: result=TickForwarded(AIFDieEffect,ATFDieEffect,sender); break;
		case 6: result=TickForwarded(AIFNotifyDeath,ATFNotifyDeath,sender); break;
		case 1: result=TickForwarded(AIFAdjustExperience,ATFAdjustExperience,sender); break;
		case 3: result=TickForwarded(AIFDestroy,ATFDestroy,sender); break;
		case 8: result=TickForwarded(AIFSeekTarget,ATFSeekTarget,sender); break;
		case 2: result=TickForwarded(AIFAttack,ATFAttack,sender); break;
		case 5: result=TickForwarded(AIFEvadeTarget,ATFEvadeTarget,sender); break;
		case 9: result=TickForwarded(AIFSendMessage,ATFSendMessage,sender); break;
		case 16: result=TickForwarded(DIFDuration,DTFDuration,sender); break;
		case 25: result=TickForwarded(DIFWhileTargetNotInRange,DTFWhileTargetNotInRange,sender); break;
		case 22: result=TickForwarded(DIFWhileTargetInRange,DTFWhileTargetInRange,sender); break;
		case 18: result=TickForwarded(DIFWhileHealth,DTFWhileHealth,sender); break;
		case 21: result=TickForwarded(DIFWhileNotHealth,DTFWhileNotHealth,sender); break;
		case 17: result=TickForwarded(DIFWhileAlive,DTFWhileAlive,sender); break;
		case 20: result=TickForwarded(DIFWhileNotCreative,DTFWhileNotCreative,sender); break;
		case 24: result=TickForwarded(DIFWhileTargetIsPlayer,DTFWhileTargetIsPlayer,sender); break;
		case 19: result=TickForwarded(DIFWhileNotAngry,DTFWhileNotAngry,sender); break;
		case 23: result=TickForwarded(DIFWhileTargetIsMob,DTFWhileTargetIsMob,sender); break;
		// An id with no case, for example 15 or 0, is logged and reported as Failure without
		// calling any agent code.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: "+id,new object[0]);
			result=BehaveResult.Failure;
			break;
		}
		// Cleared after each dispatch, so the Active properties only show values during a forward
		// call.
		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0f;
		return result;
	}
	/// <summary>
	/// With init set, a Failure from the init forward ends the call as Failure and the tick forward
	/// is not called; any other init result goes on to the tick forward, or to the sender's active
	/// agent when no tick forward is registered for the id.
	/// </summary>
	BehaveResult TickForwarded(TickForward initForward, TickForward tickForward, Tree sender)
	{
		if(init && initForward!=null && initForward(sender)==BehaveResult.Failure) return BehaveResult.Failure;
		if(tickForward!=null) return tickForward(sender);
		return sender.ActiveAgent.Tick(sender);
	}
	/// <summary>
	/// Looks up the reset forward for the id and calls it; ids without a registered forward,
	/// including ids with no case here, go to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID=id;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		ResetForward forward=null;
		switch(id)
		{
		case 11: forward=ARFStop; break;
		case 10: forward=ARFStartAnimation; break;
		case 13: forward=ARFWait; break;
		case 14: forward=ARFWalkRandomDir; break;
		case 12: forward=ARFTaunt; break;
		case 4: forward=ARFDieEffect; break;
		case 6: forward=ARFNotifyDeath; break;
		case 1: forward=ARFAdjustExperience; break;
		case 3: forward=ARFDestroy; break;
		case 8: forward=ARFSeekTarget; break;
		case 2: forward=ARFAttack; break;
		case 5: forward=ARFEvadeTarget; break;
		case 9: forward=ARFSendMessage; break;
		case 16: forward=DRFDuration; break;
		case 25: forward=DRFWhileTargetNotInRange; break;
		case 22: forward=DRFWhileTargetInRange; break;
		case 18: forward=DRFWhileHealth; break;
		case 21: forward=DRFWhileNotHealth; break;
		case 17: forward=DRFWhileAlive; break;
		case 20: forward=DRFWhileNotCreative; break;
		case 24: forward=DRFWhileTargetIsPlayer; break;
		case 19: forward=DRFWhileNotAngry; break;
		case 23: forward=DRFWhileTargetIsMob; break;
		}
		// On this path only activeID is cleared before returning; the string and float parameters
		// keep their values until the next TickAgent or ResetAgent call sets them.
		if(forward!=null)
		{
			forward(sender);
			activeID=-1;
			return;
		}
		sender.ActiveAgent.Reset(sender);
		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0f;
	}
	/// <summary>
	/// Stores the init forward for a known id and returns true; an unknown id leaves every field
	/// unchanged and returns false. SetTickForward and SetResetForward follow the same pattern for
	/// their own delegates.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 11: AIFStop=init; break;
		case 10: AIFStartAnimation=init; break;
		case 13: AIFWait=init; break;
		case 14: AIFWalkRandomDir=init; break;
		case 12: AIFTaunt=init; break;
		case 4: AIFDieEffect=init; break;
		case 6: AIFNotifyDeath=init; break;
		case 1: AIFAdjustExperience=init; break;
		case 3: AIFDestroy=init; break;
		case 8: AIFSeekTarget=init; break;
		case 2: AIFAttack=init; break;
		case 5: AIFEvadeTarget=init; break;
		case 9: AIFSendMessage=init; break;
		case 16: DIFDuration=init; break;
		case 25: DIFWhileTargetNotInRange=init; break;
		case 22: DIFWhileTargetInRange=init; break;
		case 18: DIFWhileHealth=init; break;
		case 21: DIFWhileNotHealth=init; break;
		case 17: DIFWhileAlive=init; break;
		case 20: DIFWhileNotCreative=init; break;
		case 24: DIFWhileTargetIsPlayer=init; break;
		case 19: DIFWhileNotAngry=init; break;
		case 23: DIFWhileTargetIsMob=init; break;
		default: return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 11: ATFStop=tick; break;
		case 10: ATFStartAnimation=tick; break;
		case 13: ATFWait=tick; break;
		case 14: ATFWalkRandomDir=tick; break;
		case 12: ATFTaunt=tick; break;
		case 4: ATFDieEffect=tick; break;
		case 6: ATFNotifyDeath=tick; break;
		case 1: ATFAdjustExperience=tick; break;
		case 3: ATFDestroy=tick; break;
		case 8: ATFSeekTarget=tick; break;
		case 2: ATFAttack=tick; break;
		case 5: ATFEvadeTarget=tick; break;
		case 9: ATFSendMessage=tick; break;
		case 16: DTFDuration=tick; break;
		case 25: DTFWhileTargetNotInRange=tick; break;
		case 22: DTFWhileTargetInRange=tick; break;
		case 18: DTFWhileHealth=tick; break;
		case 21: DTFWhileNotHealth=tick; break;
		case 17: DTFWhileAlive=tick; break;
		case 20: DTFWhileNotCreative=tick; break;
		case 24: DTFWhileTargetIsPlayer=tick; break;
		case 19: DTFWhileNotAngry=tick; break;
		case 23: DTFWhileTargetIsMob=tick; break;
		default: return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 11: ARFStop=reset; break;
		case 10: ARFStartAnimation=reset; break;
		case 13: ARFWait=reset; break;
		case 14: ARFWalkRandomDir=reset; break;
		case 12: ARFTaunt=reset; break;
		case 4: ARFDieEffect=reset; break;
		case 6: ARFNotifyDeath=reset; break;
		case 1: ARFAdjustExperience=reset; break;
		case 3: ARFDestroy=reset; break;
		case 8: ARFSeekTarget=reset; break;
		case 2: ARFAttack=reset; break;
		case 5: ARFEvadeTarget=reset; break;
		case 9: ARFSendMessage=reset; break;
		case 16: DRFDuration=reset; break;
		case 25: DRFWhileTargetNotInRange=reset; break;
		case 22: DRFWhileTargetInRange=reset; break;
		case 18: DRFWhileHealth=reset; break;
		case 21: DRFWhileNotHealth=reset; break;
		case 17: DRFWhileAlive=reset; break;
		case 20: DRFWhileNotCreative=reset; break;
		case 24: DRFWhileTargetIsPlayer=reset; break;
		case 19: DRFWhileNotAngry=reset; break;
		case 23: DRFWhileTargetIsMob=reset; break;
		default: return false;
		}
		return true;
	}
	/// <summary>
	/// Passes the base class each id with a member name, using the same id numbers as TickAgent; a
	/// null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target==null) return;
		base.ReflectForwards(target,11,"StopAction");
		base.ReflectForwards(target,10,"StartAnimationAction");
		base.ReflectForwards(target,13,"WaitAction");
		base.ReflectForwards(target,14,"WalkRandomDirAction");
		base.ReflectForwards(target,12,"TauntAction");
		base.ReflectForwards(target,4,"DieEffectAction");
		base.ReflectForwards(target,6,"NotifyDeathAction");
		base.ReflectForwards(target,1,"AdjustExperienceAction");
		base.ReflectForwards(target,3,"DestroyAction");
		base.ReflectForwards(target,8,"SeekTargetAction");
		base.ReflectForwards(target,2,"AttackAction");
		base.ReflectForwards(target,5,"EvadeTargetAction");
		base.ReflectForwards(target,9,"SendMessageAction");
		base.ReflectForwards(target,16,"DurationDecorator");
		base.ReflectForwards(target,25,"WhileTargetNotInRangeDecorator");
		base.ReflectForwards(target,22,"WhileTargetInRangeDecorator");
		base.ReflectForwards(target,18,"WhileHealthDecorator");
		base.ReflectForwards(target,21,"WhileNotHealthDecorator");
		base.ReflectForwards(target,17,"WhileAliveDecorator");
		base.ReflectForwards(target,20,"WhileNotCreativeDecorator");
		base.ReflectForwards(target,24,"WhileTargetIsPlayerDecorator");
		base.ReflectForwards(target,19,"WhileNotAngryDecorator");
		base.ReflectForwards(target,23,"WhileTargetIsMobDecorator");
	}
	/// <summary>
	/// Root sequence: Tick1, then Tick14. A child's Success moves idx0 on and returns Running, so
	/// the next child starts on the following tick; after the second child succeeds the sequence
	/// resets and reports Success.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0=true;
		SetActiveComponent(0);
		BehaveResult br;
		switch(idx0)
		{
		case 0: br=Tick1(sender); break;
		case 1: br=Tick14(sender); break;
		// An idx0 outside 0 to 1 resets the sequence and reports Success.
		default: Reset0(sender);return BehaveResult.Success;
		}
		switch(br)
		{
		case BehaveResult.Success:
			idx0++;
			if(idx0>=2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		// A failing child resets the whole sequence, so the next tick starts again from Tick1.
		case BehaveResult.Failure: Reset0(sender);return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets both children in order even if only one ran; each child's own rst flag makes the
	/// reset a no-op for a child that has not run.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0=0;
		Reset1(sender);
		Reset14(sender);
		rst0=false;
	}
	/// <summary>
	/// Decorator 17, which TickAgent routes to the WhileAlive forwards, guarding the Tick2
	/// sequence. Success from the decorator runs the child and passes on its Success or Failure;
	/// Running also runs the child but always reports Running.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1=true;
		SetActiveComponent(1);
		BehaveResult br=sender.TickAgent(17,init1,sender,string.Empty,0f);
		// Set after TickAgent returns, so LastTickedDecorator names the decorator that was just
		// evaluated, not the one being evaluated.
		sender.LastTickedDecorator=17;
		switch(br)
		{
		case BehaveResult.Success:
		switch(Tick2(sender))
		{
		case BehaveResult.Success: Reset1(sender);return BehaveResult.Success;
		case BehaveResult.Failure: Reset1(sender);return BehaveResult.Failure;
		default: init1=false;return BehaveResult.Running;
		}
		// Failure of the decorator is turned into Success, so the parent sequence moves on instead
		// of failing. For example, if decorator 17 fails, Tick0 sets idx0 to 1 and runs Tick14 on
		// the next tick.
		case BehaveResult.Failure: Reset1(sender);return BehaveResult.Success;
		// While the decorator is Running, a child that ends with Success or Failure is reset at
		// once and started again on a later tick, since the node keeps reporting Running.
		default:
		switch(Tick2(sender))
		{
		case BehaveResult.Running: break;
		default: Reset2(sender);break;
		}
		init1=false;
		return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets init1 again so the next run of decorator 17 goes through its init forward, then resets
	/// the agent side of the decorator before its child.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1=true;
		sender.ResetAgent(17,sender,string.Empty,0f);
		Reset2(sender);
		rst1=false;
	}
	/// <summary>
	/// Sequence under decorator 17: Tick3, then Tick13, one child per tick, with the same advance,
	/// failure and reset rules as Tick0.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2=true;
		SetActiveComponent(2);
		BehaveResult br;
		switch(idx2)
		{
		case 0: br=Tick3(sender); break;
		case 1: br=Tick13(sender); break;
		default:
		Reset2(sender);
		return BehaveResult.Success;

		}
		switch(br)
		{
		case BehaveResult.Success:
			idx2++;
			if(idx2>=2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset2(sender);return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		idx2=0;
		Reset3(sender);
		Reset13(sender);
		rst2=false;
	}
	/// <summary>
	/// Decorator 20, routed to the WhileNotCreative forwards, guarding the Tick4 sequence; its
	/// outcomes are handled like those in Tick1.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3=true;
		SetActiveComponent(3);
		BehaveResult br=sender.TickAgent(20,init3,sender,string.Empty,0f);
		sender.LastTickedDecorator=20;
		switch(br)
		{
		case BehaveResult.Success:
		switch(Tick4(sender))
		{
		case BehaveResult.Success: Reset3(sender);return BehaveResult.Success;
		case BehaveResult.Failure: Reset3(sender);return BehaveResult.Failure;
		default: init3=false;return BehaveResult.Running;
		}
		case BehaveResult.Failure: Reset3(sender);return BehaveResult.Success;
		default:
		switch(Tick4(sender))
		{
		case BehaveResult.Running: break;
		default: Reset4(sender);break;
		}
		init3=false;
		return BehaveResult.Running;
		}
	}
	void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3=true;
		sender.ResetAgent(20,sender,string.Empty,0f);
		Reset4(sender);
		rst3=false;
	}
	/// <summary>
	/// Sequence of Tick5 and Tick11. Unlike the other sequences, a child's Success calls Tick4
	/// again in the same tick, so both children can complete within one tick.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4=true;
		SetActiveComponent(4);
		BehaveResult br;
		switch(idx4)
		{
		case 0: br=Tick5(sender); break;
		case 1: br=Tick11(sender); break;
		default:
		Reset4(sender);
		return BehaveResult.Success;

		}
		switch(br)
		{
		case BehaveResult.Success:
			// Worked trace: with idx4 at 0, Tick5 succeeds, idx4 becomes 1 and Tick4 re-enters to
			// run Tick11 now; if Tick11 then succeeds, idx4 becomes 2, the sequence resets and
			// returns Success.
			int i4=idx4;
			idx4++;
			if(idx4>=2)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			else if(i4==0){return Tick4(sender);}else if(i4==1){return Tick4(sender);}else{return BehaveResult.Running;}
		case BehaveResult.Failure: Reset4(sender);return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset4(Tree sender)
	{
		if(!rst4) return;
		idx4=0;
		Reset5(sender);
		Reset11(sender);
		rst4=false;
	}
	/// <summary>
	/// Decorator 24, routed to the WhileTargetIsPlayer forwards, guarding the three-step Tick6
	/// sequence; outcomes are handled like those in Tick1.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5=true;
		SetActiveComponent(5);
		BehaveResult br=sender.TickAgent(24,init5,sender,string.Empty,0f);
		sender.LastTickedDecorator=24;
		switch(br)
		{
		case BehaveResult.Success:
		switch(Tick6(sender))
		{
		case BehaveResult.Success: Reset5(sender);return BehaveResult.Success;
		case BehaveResult.Failure: Reset5(sender);return BehaveResult.Failure;
		default: init5=false;return BehaveResult.Running;
		}
		case BehaveResult.Failure: Reset5(sender);return BehaveResult.Success;
		default:
		switch(Tick6(sender))
		{
		case BehaveResult.Running: break;
		default: Reset6(sender);break;
		}
		init5=false;
		return BehaveResult.Running;
		}
	}
	void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5=true;
		sender.ResetAgent(24,sender,string.Empty,0f);
		Reset6(sender);
		rst5=false;
	}
	/// <summary>
	/// Three-step sequence: Tick7, then the action in Tick9, then the nested tree in Tick10, one
	/// step per tick.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6=true;
		SetActiveComponent(6);
		BehaveResult br;
		switch(idx6)
		{
		case 0: br=Tick7(sender); break;
		case 1: br=Tick9(sender); break;
		case 2: br=Tick10(sender); break;
		default:
		Reset6(sender);
		return BehaveResult.Success;

		}
		switch(br)
		{
		// Worked trace: Tick7 succeeds, idx6 becomes 1 and the node reports Running; next tick
		// Tick9 runs, then Tick10. When Tick10 succeeds idx6 reaches 3, the sequence resets and
		// reports Success.
		case BehaveResult.Success:
			idx6++;
			if(idx6>=3)
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset6(sender);return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset6(Tree sender)
	{
		if(!rst6) return;
		idx6=0;
		Reset7(sender);
		Reset9(sender);
		Reset10(sender);
		rst6=false;
	}
	/// <summary>
	/// Decorator 19, routed to the WhileNotAngry forwards, guarding the nested tree in Tick8;
	/// outcomes are handled like those in Tick1.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7=true;
		SetActiveComponent(7);
		BehaveResult br=sender.TickAgent(19,init7,sender,string.Empty,0f);
		sender.LastTickedDecorator=19;
		switch(br)
		{
		case BehaveResult.Success:
		switch(Tick8(sender))
		{
		case BehaveResult.Success: Reset7(sender);return BehaveResult.Success;
		case BehaveResult.Failure: Reset7(sender);return BehaveResult.Failure;
		default: init7=false;return BehaveResult.Running;
		}
		case BehaveResult.Failure: Reset7(sender);return BehaveResult.Success;
		default:
		switch(Tick8(sender))
		{
		case BehaveResult.Running: break;
		default: Reset8(sender);break;
		}
		init7=false;
		return BehaveResult.Running;
		}
	}
	void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7=true;
		sender.ResetAgent(19,sender,string.Empty,0f);
		Reset8(sender);
		rst7=false;
	}
	/// <summary>
	/// Runs the ref8 tree with this tick's sender, agent and data; Success or Failure resets the
	/// nested tree so it starts fresh next time, and Running leaves it where it is.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8=true;
		SetActiveComponent(8);
		BehaveResult br=ref8.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(br)
		{
		case BehaveResult.Success: Reset8(sender);return BehaveResult.Success;
		case BehaveResult.Failure: Reset8(sender);return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset8(Tree sender)
	{
		if(!rst8) return;
		ref8.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst8=false;
	}
	/// <summary>
	/// Action 9, routed to the SendMessage forwards, with "ChangeNameColor" as its string
	/// parameter.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9=true;
		SetActiveComponent(9);
		BehaveResult br=sender.TickAgent(9,init9,sender,"ChangeNameColor",0f);
		sender.LastTickedAction=9;
		// Init stays false only while the action is running, so once it finishes, the next tick of
		// this node calls the init forward again.
		init9=br!=BehaveResult.Running;
		if(br==BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if(br==BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset9(Tree sender)
	{
		if(!rst9) return;
		init9=true;
		sender.ResetAgent(9,sender,"ChangeNameColor",0f);
		rst9=false;
	}
	/// <summary>
	/// Runs the ref10 tree as the last step of the Tick6 sequence, resetting it when it finishes.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10=true;
		SetActiveComponent(10);
		BehaveResult br=ref10.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(br)
		{
		case BehaveResult.Success: Reset10(sender);return BehaveResult.Success;
		case BehaveResult.Failure: Reset10(sender);return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset10(Tree sender)
	{
		if(!rst10) return;
		ref10.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst10=false;
	}
	/// <summary>
	/// Decorator 23, routed to the WhileTargetIsMob forwards, guarding the nested tree in Tick12;
	/// outcomes are handled like those in Tick1.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11=true;
		SetActiveComponent(11);
		BehaveResult br=sender.TickAgent(23,init11,sender,string.Empty,0f);
		sender.LastTickedDecorator=23;
		switch(br)
		{
		case BehaveResult.Success:
		switch(Tick12(sender))
		{
		case BehaveResult.Success: Reset11(sender);return BehaveResult.Success;
		case BehaveResult.Failure: Reset11(sender);return BehaveResult.Failure;
		default: init11=false;return BehaveResult.Running;
		}
		// As in the other decorators, a failing check counts as Success, so the enclosing Tick4
		// sequence completes without running ref12.
		case BehaveResult.Failure: Reset11(sender);return BehaveResult.Success;
		default:
		switch(Tick12(sender))
		{
		case BehaveResult.Running: break;
		default: Reset12(sender);break;
		}
		init11=false;
		return BehaveResult.Running;
		}
	}
	void Reset11(Tree sender)
	{
		if(!rst11) return;
		init11=true;
		sender.ResetAgent(23,sender,string.Empty,0f);
		Reset12(sender);
		rst11=false;
	}
	/// <summary>
	/// Runs the ref12 tree under decorator 23 and resets it when it finishes.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12=true;
		SetActiveComponent(12);
		BehaveResult br=ref12.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(br)
		{
		case BehaveResult.Success: Reset12(sender);return BehaveResult.Success;
		case BehaveResult.Failure: Reset12(sender);return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset12(Tree sender)
	{
		if(!rst12) return;
		ref12.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst12=false;
	}
	/// <summary>
	/// Second step of the Tick2 sequence; runs the ref13 tree after the Tick3 branch has succeeded.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		rst13=true;
		SetActiveComponent(13);
		BehaveResult br=ref13.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(br)
		{
		case BehaveResult.Success: Reset13(sender);return BehaveResult.Success;
		case BehaveResult.Failure: Reset13(sender);return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset13(Tree sender)
	{
		if(!rst13) return;
		ref13.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst13=false;
	}
	/// <summary>
	/// Second step of the root sequence; runs the ref14 tree after Tick1 has succeeded, including
	/// when decorator 17 failed and Tick1 turned that into Success.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14=true;
		SetActiveComponent(14);
		BehaveResult br=ref14.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(br)
		{
		case BehaveResult.Success: Reset14(sender);return BehaveResult.Success;
		case BehaveResult.Failure: Reset14(sender);return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the ref14 tree with the sender's current agent and data, and only if Tick14 ran since
	/// the last reset.
	/// </summary>
	void Reset14(Tree sender)
	{
		if(!rst14) return;
		ref14.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst14=false;
	}
}
