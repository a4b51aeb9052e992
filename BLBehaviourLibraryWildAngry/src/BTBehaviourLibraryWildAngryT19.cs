/*
 * Runs a fixed seven-step sequence of agent actions for the "WILD/TigerDeath" tree: Stop,
 * StartAnimation with the string "Death", DieEffect, NotifyDeath, AdjustExperience, Wait with
 * float parameter 1, then Destroy. Tick enters Tick0, which uses idx0 to choose the current step.
 * Each TickN calls sender.TickAgent with a numeric action id, and TickAgent sends that id to a
 * bound init/tick delegate or, when none is bound, to the agent's own Tick. Resets take the same
 * path through Reset0, ResetN and ResetAgent. A Reset requested while a tick is running is held
 * until that tick returns.
 */
using System;
using Behave.Runtime;
using Behave;

public class BTBehaviourLibraryWildAngryT19 : Tree{

	/// <summary>
	/// Parameters for the action being dispatched right now; TickAgent and ResetAgent set them from
	/// their arguments and clear them to empty and 0 afterwards.
	/// </summary>
	float activeFloatParameter;
	/// <summary>
	/// activeAgent and activeData hold the Tick or Reset arguments only for the length of that call
	/// and are nulled afterwards, so ActiveAgent and ActiveData read null outside one.
	/// </summary>
	Behave.Runtime.IAgent activeAgent;
	object activeData;
	Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Stamped with Resources.Time at the start of each Tick.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Written by both LastTickedAction and LastTickedDecorator, so it holds whichever of the two
	/// was set most recently.
	/// </summary>
	int lastTicked;
	
	
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to hold back a reset raised during the
	/// tick.
	/// </summary>
	bool tickActive = false;
	/// <summary>
	/// Set by Reset when it is called mid-tick; Tick reads it after Tick0 returns and then performs
	/// the held reset.
	/// </summary>
	bool resetRequest = false;
	bool init = false;
	/// <summary>
	/// Per-action delegates, one group per action id: AIF runs only on an action's first tick, ATF
	/// replaces the agent's Tick, and ARF replaces the agent's Reset. All stay null until a
	/// Set*Forward method or ReflectForwards assigns them.
	/// </summary>
	TickForward AIFStop, ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait, ATFWait;
	ResetForward ARFWait;
	TickForward AIFDieEffect, ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath, ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience, ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFDestroy, ATFDestroy;
	ResetForward ARFDestroy;
	/// <summary>
	/// -1 means none; TickAgent and ResetAgent return activeID to -1 after each dispatch.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	
	/// <summary>
	/// Clears the dispatch state and marks every step as awaiting its first tick, then calls
	/// Core.Init and Init(agent). Forwards are bound from the agent only after those calls, and
	/// only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT19(Behave.Runtime.IAgent agent, bool reflectAgent){
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		Core.Init();
		if(resetRequest){
		}
		Init(agent);
		if(reflectAgent){
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Always reflects forwards from the given agent.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT19(Behave.Runtime.IAgent agent) : this(agent, true){
	}
	
	/// <summary>
	/// Runs only Core.Init, with no agent; every forward stays null until it is bound explicitly.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT19(){
		Core.Init();
	}
	
	public override Type LibraryActions{
		get{
			return typeof(BLBehaviourLibraryWildAngry.ActionType);
		}
	}
	
	/// <summary>
	/// The int is cast straight to ContextType; Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext{
		set{
			activeContext = (BLBehaviourLibraryWildAngry.ContextType)value;
		}
	}
	
	public override float Frequency{
		get{
			return 1.0f;
		}
	}
	
	public override string ActiveStringParameter{
		get{
			return activeStringParameter;
		}
	}
	
	public override float ActiveFloatParameter{
		get{
			return activeFloatParameter;
		}
	}
	
	public override Behave.Runtime.IAgent ActiveAgent{
		get{
			return activeAgent;
		}
	}
	
	public override object ActiveData{
		get{
			return activeData;
		}
	}
	
	/// <summary>
	/// Records the action just ticked; each TickN writes its action id here right after TickAgent
	/// returns.
	/// </summary>
	public override int LastTickedAction{
		set{
			lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator{
		set{
			lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override string Name{
		get{
			return "WILD/TigerDeath";
		}
	}
	
	public override string ToString(){
		return Name;
	}
	
	public override int ActiveComponent{
		get{
			return activeComponent;
		}
	}
	
	public override Behave.Runtime.Tree ActiveReferenceTree{
		get{
			return activeReferenceTree;
		}
	}
	
	public override byte[] AssetData{
		get{
			return null;
		}
	}
	
	public override bool Plugged{
		get{
			return true;
		}
		set{
		}
	}
	
	#region Component Methods
	/// <summary>
	/// The switch has only a default branch, so every id leaves activeReferenceTree null.
	/// </summary>
	void SetActiveComponent(int id){
		activeComponent = id;
		switch(id){
			default:
				activeReferenceTree = null;
				break;
		}
	}
	#endregion
	
	/// <summary>
	/// Sets up the agent and data context, runs one pass of the sequence, and then clears that
	/// context. If an action called Reset during Tick0, the flag set there triggers the reset here,
	/// with the same agent, sender and data, once tickActive is false.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data){
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult ret = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if(resetRequest){
			Reset(agent, sender, data);
		}
		return ret;
	}
	
	/// <summary>
	/// During a tick this only raises resetRequest. Otherwise it resets the sequence with the agent
	/// and data context in place, then puts the last-ticked action, decorator and context back to
	/// Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data){
		if(tickActive){
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches one action by id. Example, id 10 with init true: AIFStartAnimation runs first if
	/// it is bound. Failure there returns Failure without ticking, and any other result is ignored.
	/// The result then comes from ATFStartAnimation, or from sender.ActiveAgent.Tick(sender) when
	/// no tick forward is bound. The string and float parameters can be read through the
	/// Active*Parameter properties during the call.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter){
		Behave.Runtime.BehaveResult ret = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			case 11:{
				if((init) && (AIFStop != null)){
					if(AIFStop(sender) == Behave.Runtime.BehaveResult.Failure){
						ret = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFStop != null){
					ret = ATFStop(sender);
				}
				else{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 10:{
				if((init) && (AIFStartAnimation != null)){
					if(AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure){
						ret = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFStartAnimation != null){
					ret = ATFStartAnimation(sender);
				}
				else{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 13:{
				if((init) && (AIFWait != null)){
					if(AIFWait(sender) == Behave.Runtime.BehaveResult.Failure){
						ret = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFWait != null){
					ret = ATFWait(sender);
				}
				else{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 4:{
				if((init) && (AIFDieEffect != null)){
					if(AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure){
						ret = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFDieEffect != null){
					ret = ATFDieEffect(sender);
				}
				else{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 6:{
				if((init) && (AIFNotifyDeath != null)){
					if(AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure){
						ret = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFNotifyDeath != null){
					ret = ATFNotifyDeath(sender);
				}
				else{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 1:{
				if((init) && (AIFAdjustExperience != null)){
					if(AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure){
						ret = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFAdjustExperience != null){
					ret = ATFAdjustExperience(sender);
				}
				else{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 3:{
				if((init) && (AIFDestroy != null)){
					if(AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure){
						ret = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFDestroy != null){
					ret = ATFDestroy(sender);
				}
				else{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// Any id other than the seven known ones is logged and reported as Failure.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				ret = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return ret;
	}
	
	/// <summary>
	/// A bound reset forward replaces the agent's Reset for that id. Its early return resets only
	/// activeID, not the string and float parameters.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter){
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			case 11:{
				if(ARFStop != null){
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 10:{
				if(ARFStartAnimation != null){
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 13:{
				if(ARFWait != null){
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 4:{
				if(ARFDieEffect != null){
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 6:{
				if(ARFNotifyDeath != null){
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 1:{
				if(ARFAdjustExperience != null){
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 3:{
				if(ARFDestroy != null){
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}
		// Reached by ids with no reset forward and by unknown ids, because the switch has no
		// default branch.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Returns true only for the seven action ids, and false leaves every field as it is. Passing
	/// null unbinds that action's init forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init){
		switch(id){
			case 11:{
				AIFStop = init;
				break;
			}
			case 10:{
				AIFStartAnimation = init;
				break;
			}
			case 13:{
				AIFWait = init;
				break;
			}
			case 4:{
				AIFDieEffect = init;
				break;
			}
			case 6:{
				AIFNotifyDeath = init;
				break;
			}
			case 1:{
				AIFAdjustExperience = init;
				break;
			}
			case 3:{
				AIFDestroy = init;
				break;
			}
			default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, applied to the tick forwards that replace the agent's
	/// Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick){
		switch(id){
			case 11:{
				ATFStop = tick;
				break;
			}
			case 10:{
				ATFStartAnimation = tick;
				break;
			}
			case 13:{
				ATFWait = tick;
				break;
			}
			case 4:{
				ATFDieEffect = tick;
				break;
			}
			case 6:{
				ATFNotifyDeath = tick;
				break;
			}
			case 1:{
				ATFAdjustExperience = tick;
				break;
			}
			case 3:{
				ATFDestroy = tick;
				break;
			}
			default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping, applied to the reset forwards that ResetAgent prefers over the agent's
	/// Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset){
		switch(id){
			case 11:{
				ARFStop = reset;
				break;
			}
			case 10:{
				ARFStartAnimation = reset;
				break;
			}
			case 13:{
				ARFWait = reset;
				break;
			}
			case 4:{
				ARFDieEffect = reset;
				break;
			}
			case 6:{
				ARFNotifyDeath = reset;
				break;
			}
			case 1:{
				ARFAdjustExperience = reset;
				break;
			}
			case 3:{
				ARFDestroy = reset;
				break;
			}
			default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Hands each action id and its action name to the three-argument overload. A null target binds
	/// nothing.
	/// </summary>
	public override void ReflectForwards(object target){
		if(target != null){
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 10, "StartAnimationAction");
			ReflectForwards(target, 13, "WaitAction");
			ReflectForwards(target, 4, "DieEffectAction");
			ReflectForwards(target, 6, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 3, "DestroyAction");
		}
	}
	
	#region Tree Runtime: Behaviour Library Wild Angry
	/// <summary>
	/// rst0 marks the sequence as ticked since its last reset, so Reset0 does nothing otherwise.
	/// idx0 is the index, 0 to 6, of the child to tick next.
	/// </summary>
	bool rst0 = false;
	int idx0 = 0;
	/// <summary>
	/// For each step N, initN true means its next TickAgent is a first tick, so the init forward
	/// runs. rstN true means the step has been ticked and still needs a reset.
	/// </summary>
	bool init1 = true;
	bool rst1 = false;
	bool init2 = true;
	bool rst2 = false;
	bool init3 = true;
	bool rst3 = false;
	bool init4 = true;
	bool rst4 = false;
	bool init5 = true;
	bool rst5 = false;
	bool init6 = true;
	bool rst6 = false;
	bool init7 = true;
	bool rst7 = false;
	
	/// <summary>
	/// Sequence node: ticks only the child at idx0 and moves forward on Success. A child that
	/// returns Running keeps idx0 where it is, so the same child is ticked again on the next Tick.
	/// </summary>
	BehaveResult Tick0(Tree sender){
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult rst = BehaveResult.Success;
		switch(idx0){
			case 0:
				rst = Tick1(sender);
				break;
			case 1:
				rst = Tick2(sender);
				break;
			case 2:
				rst = Tick3(sender);
				break;
			case 3:
				rst = Tick4(sender);
				break;
			case 4:
				rst = Tick5(sender);
				break;
			case 5:
				rst = Tick6(sender);
				break;
			case 6:
				rst = Tick7(sender);
				break;
			// An idx0 outside 0 to 6 resets the sequence and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch(rst){
			case BehaveResult.Success:
				{
					// Example: Destroy succeeds at idx0 6, idx0 becomes 7, the sequence resets to
					// 0 and the whole tree reports Success.
					idx0++;
					if(idx0 >= 7)
					{
						Reset0(sender);
						return BehaveResult.Success;
					}
					// After a success of the child at index 1 (StartAnimation), the sequence ticks
					// again in the same frame, so DieEffect starts on the same tick. Every other
					// successful step returns Running and the next child waits for the following
					// tick.
					if(idx0-1==1) { return Tick0(sender); }
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				// A failed child resets every ticked child and idx0, so the next Tick starts again
				// at Stop.
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the children in order; each ResetN skips a child that has not been ticked.
	/// </summary>
	void Reset0(Tree sender){
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Every TickN follows this pattern: tick one action id, record it as last ticked, and reset
	/// the step on Success or Failure so its next use starts fresh.
	/// </summary>
	BehaveResult Tick1(Tree sender){
		// Stop
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult rst1r = sender.TickAgent(11, init1, sender, string.Empty, 0);
		sender.LastTickedAction = 11;
		// Stays false only while the action is Running, so later ticks skip the init forward.
		// Example: Running, Running, Success gives init true, false, false, then Reset1 sets it
		// back to true.
		init1 = (rst1r != BehaveResult.Running);
		switch(rst1r){
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Sets init1 back to true and resets action 11 through ResetAgent, with the same empty string
	/// and 0 used for ticking.
	/// </summary>
	void Reset1(Tree sender){
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent(11, sender, string.Empty, 0);
		rst1 = false;
	}
	
	BehaveResult Tick2(Tree sender){
		// StartAnimation
		rst2 = true;
		SetActiveComponent(2);
		// "Death" is passed as the string parameter, and Reset2 passes the same value when
		// resetting.
		BehaveResult rst2r = sender.TickAgent(10, init2, sender, "Death", 0);
		sender.LastTickedAction = 10;
		init2 = (rst2r != BehaveResult.Running);
		switch(rst2r){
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
	
	void Reset2(Tree sender){
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(10, sender, "Death", 0);
		rst2 = false;
	}
	
	BehaveResult Tick3(Tree sender){
		// DieEffect
		rst3 = true;
		SetActiveComponent(3);
		// DieEffect takes no parameters: an empty string and 0.
		BehaveResult rst3r = sender.TickAgent(4, init3, sender, string.Empty, 0);
		sender.LastTickedAction = 4;
		init3 = (rst3r != BehaveResult.Running);
		switch(rst3r){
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
	
	void Reset3(Tree sender){
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(4, sender, string.Empty, 0);
		rst3 = false;
	}
	
	BehaveResult Tick4(Tree sender){
		// NotifyDeath
		rst4 = true;
		SetActiveComponent(4);
		// NotifyDeath, action id 6, runs only after DieEffect has succeeded.
		BehaveResult rst4r = sender.TickAgent(6, init4, sender, string.Empty, 0);
		sender.LastTickedAction = 6;
		init4 = (rst4r != BehaveResult.Running);
		switch(rst4r){
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	void Reset4(Tree sender){
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent(6, sender, string.Empty, 0);
		rst4 = false;
	}
	
	BehaveResult Tick5(Tree sender){
		// AdjustExperience
		rst5 = true;
		SetActiveComponent(5);
		// AdjustExperience, action id 1, is the fifth step; a Failure here ends the sequence
		// before Wait and Destroy.
		BehaveResult rst5r = sender.TickAgent(1, init5, sender, string.Empty, 0);
		sender.LastTickedAction = 1;
		init5 = (rst5r != BehaveResult.Running);
		switch(rst5r){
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
	
	void Reset5(Tree sender){
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent(1, sender, string.Empty, 0);
		rst5 = false;
	}
	
	BehaveResult Tick6(Tree sender){
		// Wait
		rst6 = true;
		SetActiveComponent(6);
		// Wait passes float parameter 1, and Reset6 passes the same 1 when resetting.
		BehaveResult rst6r = sender.TickAgent(13, init6, sender, string.Empty, 1);
		sender.LastTickedAction = 13;
		init6 = (rst6r != BehaveResult.Running);
		switch(rst6r){
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	void Reset6(Tree sender){
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent(13, sender, string.Empty, 1);
		rst6 = false;
	}
	
	BehaveResult Tick7(Tree sender){
		// Destroy
		rst7 = true;
		SetActiveComponent(7);
		// Destroy is the last step; its Success completes the sequence in Tick0.
		BehaveResult rst7r = sender.TickAgent(3, init7, sender, string.Empty, 0);
		sender.LastTickedAction = 3;
		init7 = (rst7r != BehaveResult.Running);
		switch(rst7r){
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
	
	void Reset7(Tree sender){
		if (!rst7) { return; }
		init7 = true;
		// As with the other steps, this resets only an action that was ticked, because rst7 gates
		// it.
		sender.ResetAgent(3, sender, string.Empty, 0);
		rst7 = false;
	}
	
	#endregion
}
