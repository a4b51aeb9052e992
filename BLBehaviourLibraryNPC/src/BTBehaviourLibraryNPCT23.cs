/*
 * Runs a fixed behaviour tree for one agent: a sequence that first plays the "Walk" animation and
 * seeks a target, then stops, picks one of seven attack animations by priority, attacks and waits
 * 0.1. Tick enters at Tick0, and each TickN/ResetN pair handles one node: composites keep their
 * current child in an idxN field, and leaves call sender.TickAgent with an action id, which
 * TickAgent here routes to forward delegates or to the agent's own Tick. The rstN flags mark nodes
 * ticked since their last reset, so ResetN walks only touched subtrees, and the initN flags tell a
 * leaf's action whether it is starting fresh. A Reset requested while Tick is running is deferred
 * until the tick returns.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT23:Tree {
	/// <summary>
	/// Set by Reset when it is called during a tick; Tick checks it after Tick0 returns and
	/// performs the deferred reset then.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Holds the init flag of the most recent TickAgent call; it is not cleared when that call
	/// ends.
	/// </summary>
	private bool init;
	/// <summary>
	/// Per-action delegates: AIF ones run only when a leaf starts (init true), ATF ones replace the
	/// agent's Tick, and ARF ones replace the agent's Reset; each stays null until set through
	/// SetInitForward, SetTickForward or SetResetForward.
	/// </summary>
	private TickForward AIFStop, ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation, ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait, ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFSeekTarget, ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFAttack, ATFAttack;
	private ResetForward ARFAttack;
	/// <summary>
	/// idx fields hold the index of the child a composite is running, so a Running child resumes on
	/// the next tick instead of restarting the sequence; rst fields record that a node has been
	/// ticked since its last reset.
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
	private bool rst13;
	private bool rst14;
	private bool rst15;
	/// <summary>
	/// Sets up the tree for an agent and, when reflectAgent is true, hooks the five actions to the
	/// agent through ReflectForwards before the first tick.
	/// </summary>
	internal BTBehaviourLibraryNPCT23(IAgent agent, bool reflectAgent): base() {
		activeComponent=-1;
		activeID=-1;
		activeStringParameter=string.Empty;
		activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
		// Every leaf starts with its init flag true, so its first TickAgent call reports a fresh
		// start.
		init3=init5=true;
		init15=init12=init10=init11=init13=init9=init6=init7=init2=init14=init8=true;
		Core.Init();
		if (resetRequest) {
		}
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Convenience overload that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT23(IAgent agent): this(agent, true) {}
	int activeComponent=-1;
	int activeID=-1;
	float activeFloatParameter;
	string activeStringParameter=string.Empty;
	IAgent activeAgent;
	BLBehaviourLibraryNPC.ContextType activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
	BLBehaviourLibraryNPC.ActionType lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
	object activeData;
	bool init3=true;
	bool init5=true;
	bool init15=true;
	bool init12=true;
	bool init10=true;
	bool init11=true;
	bool init13=true;
	bool init9=true;
	bool init6=true;
	bool init7=true;
	bool init2=true;
	bool init14=true;
	bool init8=true;
	/// <summary>
	/// Builds the tree without an agent: only Core.Init runs, so no forwards are reflected and the
	/// init flags keep their field defaults.
	/// </summary>
	internal BTBehaviourLibraryNPCT23(): base() {
		Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); }}
	public override int ActiveContext { set { activeContext=(BLBehaviourLibraryNPC.ContextType)value; }}
	public override float Frequency { get { return 1f; }}
	public override string ActiveStringParameter { get { return activeStringParameter; }}
	public override float ActiveFloatParameter { get { return activeFloatParameter; }}
	Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	bool tickActive;
	public override IAgent ActiveAgent { get { return activeAgent; }}
	public override object ActiveData { get { return activeData; }}
	/// <summary>
	/// Stores the value both typed and as the raw int in lastTicked; the decorator setter writes
	/// the same lastTicked field, so it holds whichever of the two was set last.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction=(BLBehaviourLibraryNPC.ActionType)value; lastTicked=(int)lastTickedAction; }}
	public override int LastTickedDecorator { set { lastTickedDecorator=(BLBehaviourLibraryNPC.DecoratorType)value; lastTicked=(int)lastTickedDecorator; }}
	public override string Name { get { return "NPC/MWarriorChase"; }}
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; }}
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; }}
	public override byte[] AssetData { get {
		return null;
	}}
	/// <summary>
	/// Always reports plugged; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set {}}
	/// <summary>
	/// Records which node is being ticked; every id goes to the default branch, so
	/// ActiveReferenceTree stays null for this tree.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent=id;
		switch(id) {
		default:
			activeReferenceTree=null;
			break;
		}
	}
	/// <summary>
	/// The agent and data are published through ActiveAgent and ActiveData only for the duration of
	/// Tick0, and tickActive makes any Reset issued from inside the tick wait until the traversal
	/// has finished, so node indices are not cleared while the call stack still uses them.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive=true;
		activeAgent=agent;
		activeData=data;
		lastTickTime=Resources.Time;
		BehaveResult r=Tick0(sender);
		activeData=null;
		activeAgent=null;
		tickActive=false;
		// A reset requested mid-tick runs here, after the result is computed, so the caller still
		// receives that tick's result.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return r;
	}
	/// <summary>
	/// Clears all node state through Reset0, then the last ticked action, decorator and context.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		// Within a tick this only records the request; Tick performs it after Tick0 returns.
		if (tickActive) {
			resetRequest=true;
			return;
		}
		resetRequest=false;
		activeAgent=agent;
		activeData=data;
		Reset0(sender);
		activeData=null;
		activeAgent=null;
		lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	/// <summary>
	/// Runs one action leaf: id selects the action, init says whether it is starting, and the
	/// string and float parameters are readable through ActiveStringParameter and
	/// ActiveFloatParameter only during this call. Ids 11, 10, 12, 8 and 2 map to Stop,
	/// StartAnimation, Wait, SeekTarget and Attack.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult n=BehaveResult.Success;
		activeID=id;
		this.init=init;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		switch(id) {
		case 11:
			// An init forward returning Failure ends the action at once; if it returns anything
			// else, the tick forward or the agent's Tick still runs in the same call.
			if (init && AIFStop!=null && AIFStop(sender)==BehaveResult.Failure) {
				n=BehaveResult.Failure;
			}
			else if (ATFStop!=null) {
				n=ATFStop(sender);
			}
			else {
				// With no tick forward, the sender's active agent ticks the action itself.
				n=sender.ActiveAgent.Tick(sender);
			}
			break;
		case 10:
			if (init && AIFStartAnimation!=null && AIFStartAnimation(sender)==BehaveResult.Failure) {
				n=BehaveResult.Failure;
			}
			else if (ATFStartAnimation!=null) {
				n=ATFStartAnimation(sender);
			}
			else {
				n=sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			if (init && AIFWait!=null && AIFWait(sender)==BehaveResult.Failure) {
				n=BehaveResult.Failure;
			}
			else if (ATFWait!=null) {
				n=ATFWait(sender);
			}
			else {
				n=sender.ActiveAgent.Tick(sender);
			}
			break;
		case 8:
			if (init && AIFSeekTarget!=null && AIFSeekTarget(sender)==BehaveResult.Failure) {
				n=BehaveResult.Failure;
			}
			else if (ATFSeekTarget!=null) {
				n=ATFSeekTarget(sender);
			}
			else {
				n=sender.ActiveAgent.Tick(sender);
			}
			break;
		case 2:
			if (init && AIFAttack!=null && AIFAttack(sender)==BehaveResult.Failure) {
				n=BehaveResult.Failure;
			}
			else if (ATFAttack!=null) {
				n=ATFAttack(sender);
			}
			else {
				n=sender.ActiveAgent.Tick(sender);
			}
			break;
		// Any other id logs an error and fails the leaf.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			n=BehaveResult.Failure;
			break;
		}
		// Parameters are cleared so they are visible only while an action runs.
		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0f;
		return n;
	}
	/// <summary>
	/// A reset forward handles the id if one is set; otherwise control goes through goto default to
	/// the agent's own Reset, which also clears the parameters.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID=id;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		switch(id) {
		case 11:
			if (ARFStop!=null) {
				ARFStop(sender);
				activeID=-1;
				break;
			}
			goto default;
		case 10:
			if (ARFStartAnimation!=null) {
				ARFStartAnimation(sender);
				activeID=-1;
				break;
			}
			goto default;
		case 12:
			if (ARFWait!=null) {
				ARFWait(sender);
				activeID=-1;
				break;
			}
			goto default;
		case 8:
			if (ARFSeekTarget!=null) {
				ARFSeekTarget(sender);
				activeID=-1;
				break;
			}
			goto default;
		case 2:
			if (ARFAttack!=null) {
				ARFAttack(sender);
				activeID=-1;
				break;
			}
			goto default;
		default:
			sender.ActiveAgent.Reset(sender);
			activeID=-1;
			activeStringParameter=string.Empty;
			activeFloatParameter=0f;
			break;
		}
	}
	/// <summary>
	/// Stores the delegate for a known action id and returns true; an unknown id stores nothing and
	/// returns false. Storing null means TickAgent skips the start check for that action.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id) {
		case 11:
			AIFStop=init;
			break;
		case 10:
			AIFStartAnimation=init;
			break;
		case 12:
			AIFWait=init;
			break;
		case 8:
			AIFSeekTarget=init;
			break;
		case 2:
			AIFAttack=init;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same as SetInitForward for tick delegates; a null delegate makes TickAgent call the agent's
	/// Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch(id) {
		case 11:
			ATFStop=tick;
			break;
		case 10:
			ATFStartAnimation=tick;
			break;
		case 12:
			ATFWait=tick;
			break;
		case 8:
			ATFSeekTarget=tick;
			break;
		case 2:
			ATFAttack=tick;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same for reset delegates; a null one makes ResetAgent call the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
		case 11:
			ARFStop=reset;
			break;
		case 10:
			ARFStartAnimation=reset;
			break;
		case 12:
			ARFWait=reset;
			break;
		case 8:
			ARFSeekTarget=reset;
			break;
		case 2:
			ARFAttack=reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// For a non-null target, hands each action id with its action name to the base overload; a
	/// null target changes nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target!=null) {
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 10, "StartAnimationAction");
			ReflectForwards(target, 12, "WaitAction");
			ReflectForwards(target, 8, "SeekTargetAction");
			ReflectForwards(target, 2, "AttackAction");
		}
	}
	/// <summary>
	/// Root sequence: child 0 (Tick1, walk and seek) then child 1 (Tick4, attack cycle). When child
	/// 0 succeeds the root returns Running, so the attack cycle starts on the next tick; success of
	/// child 1 resets the whole tree and returns Success, and failure of either child resets it and
	/// returns Failure.
	/// </summary>
	BehaveResult Tick0(Tree sender) {
		// Marks the root as touched so Reset0 will clear it.
		rst0=true;
		SetActiveComponent(0);
		switch(idx0) {
		case 0: {
			BehaveResult r=Tick1(sender);
			switch(r) {
			case BehaveResult.Success:
				idx0++;
				if (idx0>=2) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				if (idx0-1==1) return Tick0(sender);
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
		case 1: {
			BehaveResult r=Tick4(sender);
			switch(r) {
			case BehaveResult.Success:
				idx0++;
				if (idx0>=2) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				if (idx0-1==1) return Tick0(sender);
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
		// An index past the last child counts as a finished sequence.
		default: Reset0(sender); return BehaveResult.Success;
		}
	}
	/// <summary>
	/// Does nothing when the root has not been ticked since the last reset; otherwise rewinds the
	/// sequence and resets both children.
	/// </summary>
	void Reset0(Tree sender) {
		if (!rst0) return;
		idx0=0;
		Reset1(sender);
		Reset4(sender);
		rst0=false;
	}
	/// <summary>
	/// Sequence: play "Walk" (Tick2), then seek a target (Tick3). Each child success returns
	/// Running, so the two leaves run on separate ticks; e.g. Walk succeeds on tick 1, giving
	/// idx1=1 and Running, and SeekTarget is first ticked on tick 2.
	/// </summary>
	BehaveResult Tick1(Tree sender) {
		rst1=true;
		SetActiveComponent(1);
		switch(idx1) {
		case 0: {
			BehaveResult r=Tick2(sender);
			switch(r) {
			case BehaveResult.Success:
				idx1++;
				if (idx1>=2) {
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
		case 1: {
			BehaveResult r=Tick3(sender);
			switch(r) {
			case BehaveResult.Success:
				idx1++;
				if (idx1>=2) {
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
		default: Reset1(sender); return BehaveResult.Success;
		}
	}
	/// <summary>
	/// Resets both leaves; each does work only if it was ticked.
	/// </summary>
	void Reset1(Tree sender) {
		if (!rst1) return;
		idx1=0;
		Reset2(sender);
		Reset3(sender);
		rst1=false;
	}
	/// <summary>
	/// Leaf for StartAnimation (id 10) with "Walk". init2 is true on the first call and after any
	/// finished run, and false while Running, so the action's start code runs once per run.
	/// </summary>
	BehaveResult Tick2(Tree sender) {
		rst2=true;
		SetActiveComponent(2);
		BehaveResult r=sender.TickAgent(10, init2, sender, "Walk", 0f);
		// Reported on the sender tree after TickAgent returns.
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
		init2=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Only a leaf ticked since its last reset is reset, with the same parameters as its tick.
	/// </summary>
	void Reset2(Tree sender) {
		if (!rst2) return;
		init2=true;
		sender.ResetAgent(10, sender, "Walk", 0f);
		rst2=false;
	}
	/// <summary>
	/// Leaf for SeekTarget (id 8) with float parameter 3.
	/// </summary>
	BehaveResult Tick3(Tree sender) {
		rst3=true;
		SetActiveComponent(3);
		BehaveResult r=sender.TickAgent(8, init3, sender, string.Empty, 3f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.SeekTargetAction;
		init3=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3(Tree sender) {
		if (!rst3) return;
		init3=true;
		sender.ResetAgent(8, sender, string.Empty, 3f);
		rst3=false;
	}
	/// <summary>
	/// Four-step sequence: Stop (Tick5), pick an attack animation (Tick6), Attack (Tick14), Wait
	/// (Tick15). After Stop or Attack succeeds it recurses to run the next step in the same tick;
	/// after the animation step succeeds it returns Running, so Attack starts next tick. E.g. Stop
	/// succeeds: idx4 becomes 1, idx4-1==0, so Tick6 runs at once.
	/// </summary>
	BehaveResult Tick4(Tree sender) {
		rst4=true;
		SetActiveComponent(4);
		switch(idx4) {
		case 0: {
			BehaveResult r=Tick5(sender);
			switch(r) {
			case BehaveResult.Success:
				idx4++;
				// After the fourth step succeeds idx4 is 4, so the sequence resets and succeeds.
				if (idx4>=4) {
					Reset4(sender);
					return BehaveResult.Success;
				}
				if (idx4-1==0) return Tick4(sender);
				if (idx4-1==2) return Tick4(sender);
				if (idx4-1==3) return Tick4(sender);
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
		case 1: {
			BehaveResult r=Tick6(sender);
			switch(r) {
			case BehaveResult.Success:
				idx4++;
				if (idx4>=4) {
					Reset4(sender);
					return BehaveResult.Success;
				}
				if (idx4-1==0) return Tick4(sender);
				if (idx4-1==2) return Tick4(sender);
				if (idx4-1==3) return Tick4(sender);
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
		case 2: {
			BehaveResult r=Tick14(sender);
			switch(r) {
			case BehaveResult.Success:
				idx4++;
				if (idx4>=4) {
					Reset4(sender);
					return BehaveResult.Success;
				}
				if (idx4-1==0) return Tick4(sender);
				if (idx4-1==2) return Tick4(sender);
				if (idx4-1==3) return Tick4(sender);
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
		case 3: {
			BehaveResult r=Tick15(sender);
			switch(r) {
			case BehaveResult.Success:
				idx4++;
				if (idx4>=4) {
					Reset4(sender);
					return BehaveResult.Success;
				}
				if (idx4-1==0) return Tick4(sender);
				if (idx4-1==2) return Tick4(sender);
				if (idx4-1==3) return Tick4(sender);
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
		default: Reset4(sender); return BehaveResult.Success;
		}
	}
	/// <summary>
	/// Resets all four steps; Reset6 in turn resets every animation leaf.
	/// </summary>
	void Reset4(Tree sender) {
		if (!rst4) return;
		idx4=0;
		Reset5(sender);
		Reset6(sender);
		Reset14(sender);
		Reset15(sender);
		rst4=false;
	}
	/// <summary>
	/// Leaf for Stop (id 11) with no parameters.
	/// </summary>
	BehaveResult Tick5(Tree sender) {
		rst5=true;
		SetActiveComponent(5);
		BehaveResult r=sender.TickAgent(11, init5, sender, string.Empty, 0f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.StopAction;
		init5=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5(Tree sender) {
		if (!rst5) return;
		init5=true;
		sender.ResetAgent(11, sender, string.Empty, 0f);
		rst5=false;
	}
	/// <summary>
	/// Priority selector over seven animation leaves. On a fresh start it asks the agent for the
	/// top priority among the listed ids and stores the matching child in idx6 (PriorityOutput1 to
	/// 7 give 7 to 13); while the child runs, init6 stays false, so the same child keeps being
	/// ticked without asking again.
	/// </summary>
	BehaveResult Tick6(Tree sender) {
		rst6=true;
		SetActiveComponent(6);
		if (init6) {
			switch((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 2, 5, 6, 12, 13, 7, 8, 9, 10, 11, 14, 15})) {
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
				idx6=7;
				break;
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
				idx6=8;
				break;
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3:
				idx6=9;
				break;
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput4:
				idx6=10;
				break;
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput5:
				idx6=11;
				break;
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput6:
				idx6=12;
				break;
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput7:
				idx6=13;
				break;
			// With no usable priority the selector fails without resetting, so init6 stays true
			// and the next tick asks again.
			case BLBehaviourLibraryNPC.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		// If idx6 holds no child index, r stays Failure.
		BehaveResult r=BehaveResult.Failure;
		switch(idx6) {
		case 7:
			r=Tick7(sender);
			break;
		case 8:
			r=Tick8(sender);
			break;
		case 9:
			r=Tick9(sender);
			break;
		case 10:
			r=Tick10(sender);
			break;
		case 11:
			r=Tick11(sender);
			break;
		case 12:
			r=Tick12(sender);
			break;
		case 13:
			r=Tick13(sender);
			break;
		}
		// A finished child resets the selector (init6 true, idx6 0), so the next run chooses
		// again; Running keeps the choice.
		switch(r) {
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init6=false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
	}
	/// <summary>
	/// Resets all seven animation leaves; only those ticked since their last reset do work.
	/// </summary>
	void Reset6(Tree sender) {
		if (!rst6) return;
		init6=true;
		idx6=0;
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		rst6=false;
	}
	/// <summary>
	/// Leaf playing "Attack_1" through StartAnimation (id 10); Tick8 to Tick13 do the same with
	/// "Attack_2" to "Attack_7", each with its own init and rst flags.
	/// </summary>
	BehaveResult Tick7(Tree sender) {
		rst7=true;
		SetActiveComponent(7);
		BehaveResult r=sender.TickAgent(10, init7, sender, "Attack_1", 0f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
		init7=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset7(Tree sender) {
		if (!rst7) return;
		init7=true;
		sender.ResetAgent(10, sender, "Attack_1", 0f);
		rst7=false;
	}
	BehaveResult Tick8(Tree sender) {
		rst8=true;
		SetActiveComponent(8);
		BehaveResult r=sender.TickAgent(10, init8, sender, "Attack_2", 0f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
		init8=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset8(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset8(Tree sender) {
		if (!rst8) return;
		init8=true;
		sender.ResetAgent(10, sender, "Attack_2", 0f);
		rst8=false;
	}
	BehaveResult Tick9(Tree sender) {
		rst9=true;
		SetActiveComponent(9);
		BehaveResult r=sender.TickAgent(10, init9, sender, "Attack_3", 0f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
		init9=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset9(Tree sender) {
		if (!rst9) return;
		init9=true;
		sender.ResetAgent(10, sender, "Attack_3", 0f);
		rst9=false;
	}
	BehaveResult Tick10(Tree sender) {
		rst10=true;
		SetActiveComponent(10);
		BehaveResult r=sender.TickAgent(10, init10, sender, "Attack_4", 0f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
		init10=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset10(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset10(Tree sender) {
		if (!rst10) return;
		init10=true;
		sender.ResetAgent(10, sender, "Attack_4", 0f);
		rst10=false;
	}
	BehaveResult Tick11(Tree sender) {
		rst11=true;
		SetActiveComponent(11);
		BehaveResult r=sender.TickAgent(10, init11, sender, "Attack_5", 0f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
		init11=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset11(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset11(Tree sender) {
		if (!rst11) return;
		init11=true;
		sender.ResetAgent(10, sender, "Attack_5", 0f);
		rst11=false;
	}
	BehaveResult Tick12(Tree sender) {
		rst12=true;
		SetActiveComponent(12);
		BehaveResult r=sender.TickAgent(10, init12, sender, "Attack_6", 0f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
		init12=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset12(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset12(Tree sender) {
		if (!rst12) return;
		init12=true;
		sender.ResetAgent(10, sender, "Attack_6", 0f);
		rst12=false;
	}
	BehaveResult Tick13(Tree sender) {
		rst13=true;
		SetActiveComponent(13);
		BehaveResult r=sender.TickAgent(10, init13, sender, "Attack_7", 0f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
		init13=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset13(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset13(Tree sender) {
		if (!rst13) return;
		init13=true;
		sender.ResetAgent(10, sender, "Attack_7", 0f);
		rst13=false;
	}
	/// <summary>
	/// Leaf for Attack (id 2) with no parameters.
	/// </summary>
	BehaveResult Tick14(Tree sender) {
		rst14=true;
		SetActiveComponent(14);
		BehaveResult r=sender.TickAgent(2, init14, sender, string.Empty, 0f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.AttackAction;
		init14=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset14(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset14(Tree sender) {
		if (!rst14) return;
		init14=true;
		sender.ResetAgent(2, sender, string.Empty, 0f);
		rst14=false;
	}
	/// <summary>
	/// Leaf for Wait (id 12) with float parameter 0.1; its success ends the attack cycle and with
	/// it the root sequence, which resets the tree.
	/// </summary>
	BehaveResult Tick15(Tree sender) {
		rst15=true;
		SetActiveComponent(15);
		BehaveResult r=sender.TickAgent(12, init15, sender, string.Empty, 0.1f);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.WaitAction;
		init15=!(r==BehaveResult.Running);
		if (r==BehaveResult.Success) {
			Reset15(sender);
			return BehaveResult.Success;
		}
		if (r==BehaveResult.Failure) {
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset15(Tree sender) {
		if (!rst15) return;
		init15=true;
		sender.ResetAgent(12, sender, string.Empty, 0.1f);
		rst15=false;
	}
}
