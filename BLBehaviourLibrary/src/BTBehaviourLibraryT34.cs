//REFLECT!ON behaviour library|BTBehaviourLibraryT34|BABehaviourLibrary|MOB/SpiderEvade
// Generated code


using Behave.Runtime;
using Behave.Debugger;
using Debugger = Behave.Debugger;

using Behave.Runtime.Variables;

public class BTBehaviourLibraryT34 : Behave.Runtime.Tree {

	private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
	
    private Tree activeReferenceTree;
	
    private float lastTickTime;
    private int lastTicked;

	private bool tickActive;
	private bool resetRequest;

	private bool init;

    private bool m_DidRegisterDebug;
	
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	private bool m_Plugged = true;

	internal BTBehaviourLibraryT34(IAgent agent, bool reflectAgent) {
		Core.Init();
        Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
		Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}
	internal BTBehaviourLibraryT34(IAgent agent) : this(agent, true) {}
	internal BTBehaviourLibraryT34(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {}
	
	// For library integration (internal)
	internal BTBehaviourLibraryT34() {
		Core.Init();
	}
	
	public override System.Type LibraryActions {
		get { return typeof(BLBehaviourLibrary.ActionType); }
	}

	public override int ActiveContext {
		set { this.activeContext = (BLBehaviourLibrary.ContextType)value; }
	}

	public override float Frequency {
		get { return 1; }
	}
	
	public override string ActiveStringParameter {
		get { return this.activeStringParameter; }
	}
	
	public override float ActiveFloatParameter {
		get { return this.activeFloatParameter; }
	}
	
	public override IAgent ActiveAgent {
		get { return this.activeAgent; }
	}
	
	public override object ActiveData {
		get { return this.activeData; }
	}
	
	public override int LastTickedAction {
		set {
			this.lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator {
		set {
			this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}
	
	public override string Name {
		get { return "MOB/SpiderEvade"; }
	}
	
	public override string ToString() {
		return this.Name;	
	}

	public override int ActiveComponent {
		get { return this.activeComponent; }
	}

	public override Behave.Runtime.Tree ActiveReferenceTree {
		get { return this.activeReferenceTree; }
	}
	
    ~BTBehaviourLibraryT34() {
        Debugging.Unregister(this);
	}
	
	public override byte[] AssetData {
		get { return BLBehaviourLibrary.TreeAssetData(34, this); }
	}

	public override bool Plugged {
		get { return this.m_Plugged; }
		set { this.m_Plugged = value; }
	}
	
	private bool init1 = true;
	private bool init2 = true;
	
	private void SetActiveComponent(int id) {
		this.activeComponent = id;
		switch(id) {
			default:
			this.activeReferenceTree = null;
			break;
		}

		if(this.activeReferenceTree != null && this.activeReferenceTree.ID == 0) Debugger.Debugging.RegisterReferenceTree(this.activeReferenceTree);
       		if(m_DidRegisterDebug) Debugging.Update(this);
	}
	
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		
		this.lastTickTime = Resources.Time;
		
		BehaveResult __result = this.Tick0(sender);

		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		
		if(this.resetRequest) this.Reset(agent, sender, data);
		return __result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data) {
		if(this.tickActive) {
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		
		this.activeAgent = agent;
		this.activeData = data;
		
		this.Reset0(sender);

		this.activeData = null;
		this.activeAgent = null;
		
		this.lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

		this.activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult __result = BehaveResult.Success;

		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		#if ENVIRONMENT_STANDALONE
		#pragma warning disable
		#endif
		switch(id) {
			
			case 21: //AgentAction: (Result = StartAnimationAction)
				if (init) {
					if (this.AIFStartAnimation != null) {
						if (this.AIFStartAnimation(sender) == BehaveResult.Failure) { __result = BehaveResult.Failure; break; }
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) { __result = BehaveResult.Failure; break; }
					}
				}

				if (this.ATFStartAnimation != null) {
					__result = this.ATFStartAnimation(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					__result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				} else __result = sender.ActiveAgent.Tick(sender);
				break;
			
			case 7: //AgentAction: (Result = EvadeTargetAction)
				if (init) {
					if (this.AIFEvadeTarget != null) {
						if (this.AIFEvadeTarget(sender) == BehaveResult.Failure) { __result = BehaveResult.Failure; break; }
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure) { __result = BehaveResult.Failure; break; }
					}
				}

				if (this.ATFEvadeTarget != null) {
					__result = this.ATFEvadeTarget(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					__result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
				} else __result = sender.ActiveAgent.Tick(sender);
				break;
			
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				__result = BehaveResult.Failure;
				break;
		}
		#if ENVIRONMENT_STANDALONE
		#pragma warning restore
		#endif

		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;

		if (BLBehaviourLibrary.IsAction(id)) {
			string actionType = ((BLBehaviourLibrary.ActionType)id).ToString();
			if(Debugger.Debugging.HasOverride(sender, actionType)) __result = Debugger.Debugging.GetOverride(sender, actionType);
		}

		return __result;
	}
	
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		this.activeID = id;

		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		#if ENVIRONMENT_STANDALONE
		#pragma warning disable
		#endif
		switch(id) {
			
			case 21: //AgentAction: (Result = StartAnimationAction)
				if (this.ARFStartAnimation != null) {
					this.ARFStartAnimation(sender);
					this.activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
					break;
				}
				break;
			
			case 7: //AgentAction: (Result = EvadeTargetAction)
				if (this.ARFEvadeTarget != null) {
					this.ARFEvadeTarget(sender);
					this.activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
					break;
				}
				break;
			
		}
		sender.ActiveAgent.Reset (sender); 
		#if ENVIRONMENT_STANDALONE
		#pragma warning restore
		#endif

		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;
	}
	
	public override bool SetInitForward(int id, TickForward init) {
		switch(id) {
			case 21: this.AIFStartAnimation = init; break;
			case 7: this.AIFEvadeTarget = init; break;
			default: return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick) {
		switch(id) {
			case 21: this.ATFStartAnimation = tick; break;
			case 7: this.ATFEvadeTarget = tick; break;
			default: return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
			case 21: this.ARFStartAnimation = reset; break;
			case 7: this.ARFEvadeTarget = reset; break;
			default: return false;
		}
		return true;
	}

	public override void ReflectForwards(object target) {
		if(target == null) return;
		this.ReflectForwards(target, 21, "StartAnimationAction");
		this.ReflectForwards(target, 7, "EvadeTargetAction");

	}
	
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;

	
	private int idx0;

	private bool rst0;
	private bool rst1;
	private bool rst2;
	
	private BehaveResult Tick0(Tree sender) {
		BehaveResult result;

		this.rst0 = true;
		this.SetActiveComponent(0);
		if (Debugger.Debugging.ShouldBreak(this, 0)) { bool plugged = sender.Plugged; sender.Plugged = false; if(plugged) return BehaveResult.Running; }
		switch (idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success: 
				idx0++;
				if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
				else return BehaveResult.Running;
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset0(Tree sender) {
		if (!this.rst0) return;

		this.idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		this.rst0 = false;
	}
	
	// StartAniamtion:
	private BehaveResult Tick1(Tree sender) {
		BehaveResult result;

		this.rst1 = true;
		this.SetActiveComponent(1);
		if (Debugger.Debugging.ShouldBreak(this, 1)) { bool plugged = sender.Plugged; sender.Plugged = false; if(plugged) return BehaveResult.Running; }
		result = sender.TickAgent(21, this.init1, sender, "run", 0); sender.LastTickedAction = 21;
		this.init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset1(Tree sender) {
		if (!this.rst1) return;
		this.init1 = true;
		sender.ResetAgent(21, sender, "run", 0);
		this.rst1 = false;
	}

	// EvadeTarget:
	private BehaveResult Tick2(Tree sender) {
		BehaveResult result;

		this.rst2 = true;
		this.SetActiveComponent(2);
		if (Debugger.Debugging.ShouldBreak(this, 2)) { bool plugged = sender.Plugged; sender.Plugged = false; if(plugged) return BehaveResult.Running; }
		result = sender.TickAgent(7, this.init2, sender, string.Empty, 0); sender.LastTickedAction = 7;
		this.init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset2(Tree sender) {
		if (!this.rst2) return;
		this.init2 = true;
		sender.ResetAgent(7, sender, string.Empty, 0);
		this.rst2 = false;
	}
}
#pragma warning restore 162, 219, 414
