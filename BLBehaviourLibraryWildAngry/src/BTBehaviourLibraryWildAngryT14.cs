/*
 * Runs a two-step sequence for one agent: the start-animation action (id 10, string parameter
 * "Run") followed by the evade-target action (id 5). Each call to Tick advances the sequence by at
 * most one child, and returns Running until both children have succeeded. Actions are dispatched
 * through TickAgent and ResetAgent on the sender tree. These call per-id delegates installed by
 * the Set*Forward methods or ReflectForwards, and fall back to the sender's active agent when no
 * delegate is set. A Reset that arrives during a tick is deferred until that tick has finished.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT14 : Tree
{
	#region Private Backing Member Variables
	private float activeFloatParameter = 0f;
	private IAgent activeAgent = null;
	private object activeData = null;
	private Tree activeReferenceTree = null;
	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime = 0f;
	/// <summary>
	/// Holds the integer value of whichever action or decorator was most recently reported through
	/// the LastTicked setters.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// True only while Tick is executing. Reset checks it so that it never tears down state in the
	/// middle of a tick.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
    private bool init = false;
 



	/// <summary>
	/// Per-action delegates. The AIF delegate runs only when the action's init flag is set, the ATF
	/// delegate replaces the agent's own Tick, and the ARF delegate replaces the agent's own Reset.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;

	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;

    #endregion

    #region Constructors
    
	/// <summary>
	/// Sets every piece of tree state to its idle value, then initializes the core and the tree for
	/// the given agent. It binds forwards from the agent by reflection only when reflectAgent is
	/// true.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT14(IAgent agent, bool reflectAgent) : base()
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = (BLBehaviourLibraryWildAngry.ContextType)BLBehaviourLibraryWildAngry.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		
		// Tree-Level internalizers
		this.init1 = true;
		this.init2 = true;

		// Initialize the core
		Core.Init();

		// Reset state on load
		if(this.resetRequest == true)
		{
		}

		// Initialize the tree and reflect the parent
		Init(agent);
		// A null agent makes ReflectForwards return without binding anything.
		if(reflectAgent == true) ReflectForwards(agent);
	}

	/// <summary>
	/// Convenience overload that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT14(IAgent agent) : this(agent, true)
	{}	
	
	#endregion

	#region Private Backing Member Variables
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryWildAngry.ContextType activeContext = (BLBehaviourLibraryWildAngry.ContextType)BLBehaviourLibraryWildAngry.ContextType.Unknown;
	private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	#endregion

	#region Unmanaged Data Members
	/// <summary>
	/// init1 and init2 are true when the next tick of child 1 or child 2 is that child's first tick
	/// since its last reset. This is what drives the init forward in TickAgent.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// Index of the sequence child to tick next: 0 is the start animation, 1 is the evade action,
	/// and 2 or more means the sequence has finished.
	/// </summary>
	private int idx0;
	private bool init2 = true;
	/// <summary>
	/// rst0, rst1 and rst2 record that the matching component has been ticked since its last reset,
	/// so each Reset method does its work at most once.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	#endregion

	#region Constructors
	/// <summary>
	/// Initializes only the core. No agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT14() : base()
	{
		// Initialize the core
		Core.Init();
	}
	#endregion // Constructors

	#region Properties
	public override Type LibraryActions {get{return typeof(BLBehaviourLibraryWildAngry.ActionType);}}
	public override int ActiveContext {set{activeContext = (BLBehaviourLibraryWildAngry.ContextType)value;}}
	public override float Frequency {get{return 1f;}}
	public override string ActiveStringParameter {get{return activeStringParameter;}}
	public override float ActiveFloatParameter {get {return activeFloatParameter;}}
	public override IAgent ActiveAgent {get {return activeAgent;}}
	public override object ActiveData {get{return activeData;}}
	/// <summary>
	/// The int received is cast to the library's action enum and also kept in lastTicked.
	/// </summary>
	public override int LastTickedAction {set {this.lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; this.lastTicked = (int)this.lastTickedAction;}}
	public override int LastTickedDecorator {set {this.lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator;}}
	public override string Name {get {return "WILD/PantherEvade";}}
	public override string ToString() {return this.Name;}
	public override int ActiveComponent {get{return activeComponent;}}
	public override Tree ActiveReferenceTree {get{return activeReferenceTree;}}
	public override byte[] AssetData {get{return null;}}
	public override bool Plugged {get { return true;} set{}}
	#endregion // Properties


	#region Internal Functions
	/// <summary>
	/// Clears the reference tree so that it never refers to a previously active component.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		this.activeReferenceTree = null;
	}
	#endregion

	#region Exposed Functions
	/// <summary>
	/// Publishes the agent and data for the duration of the tick and clears them afterwards. If a
	/// Reset arrived during the tick, it is performed once the tick has finished.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		if(this.resetRequest == true) Reset(agent, sender, data);
		return result;
	}
	/// <summary>
	/// When called during a tick, this only records the request and returns; Tick performs the
	/// reset afterwards. Otherwise it resets the sequence and returns the context and last-ticked
	/// values to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(this.tickActive == true)
		{
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}
	/// <summary>
	/// Example for id 10 with init true: if the init forward returns Failure, the result is Failure
	/// and the tick forward is skipped. Otherwise the result is the tick forward's value, or
	/// sender.ActiveAgent.Tick when no tick forward is set. An unknown id logs an error and fails.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult behaveResult = BehaveResult.Success;
		this.activeID = id; 
		this.init = init; 
		this.activeStringParameter = stringParameter; 
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
			case 10:
				if(init == true && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
					behaveResult = BehaveResult.Failure;
				else if(this.ATFStartAnimation != null) behaveResult = this.ATFStartAnimation(sender);
				else behaveResult = sender.ActiveAgent.Tick(sender);
				break;
			case 5:
				if(init == true && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
					behaveResult = BehaveResult.Failure;
				else if(this.ATFEvadeTarget != null) behaveResult = this.ATFEvadeTarget(sender);
				else behaveResult = sender.ActiveAgent.Tick(sender);
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				behaveResult = BehaveResult.Failure;
				break;
		}
		// The per-call parameters are cleared so that they are only visible while the action runs.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		return behaveResult;
	}
	/// <summary>
	/// Calls the reset forward for id 10 or 5 when one is set. Otherwise, and also for any other
	/// id, it falls back to sender.ActiveAgent.Reset without logging an error.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id; 
		this.activeStringParameter = stringParameter; 
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
			case 10:
				if(this.ARFStartAnimation != null)
				{
					this.ARFStartAnimation(sender);
				this.activeID = -1;
					return;
				}
				break;
			case 5:
				if(this.ARFEvadeTarget != null)
				{
					this.ARFEvadeTarget(sender);
				this.activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
	}
	/// <summary>
	/// SetInitForward, SetTickForward and SetResetForward accept only ids 10 and 5, and return
	/// false for any other id without storing the delegate.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 10:
				this.AIFStartAnimation = init; break;
			case 5:
				this.AIFEvadeTarget = init; break;
			default:
				return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 10:
				this.ATFStartAnimation = tick; break;
			case 5:
				this.ATFEvadeTarget = tick; break;
			default:
				return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 10:
				this.ARFStartAnimation = reset; break;
			case 5:
				this.ARFEvadeTarget = reset; break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Reflects methods from the target to the tree forwards. The
	/// target must implement the appropriate forwards or they will
	/// not be set on the tree.
	/// Warning: This will slow down initialization considerably as reflection
	/// is fairly slow. It is a better idea to specify the exact instances of
	/// the forwards (using the Set*Forward(int, Forward) method in most cases
	/// as it is much faster and less prone to exceptions and runtime failures.
	/// </summary>
	/// <param>
	/// target An object that is implementing the forwards with assumed IDs
	/// </param>
	public override void ReflectForwards(object target)
	{
		if(target == null) return;
			// Binds the two action ids to methods with these names on the target.
			base.ReflectForwards(target, 10, "StartAnimationAction");
			base.ReflectForwards(target, 5, "EvadeTargetAction");
	}
	#endregion // Exposed Functions

	#region Implementation Methods
	/// <summary>
	/// Example: first call with idx0 = 0, Tick1 succeeds, idx0 becomes 1 and the result is Running.
	/// Next call, Tick2 succeeds, idx0 becomes 2, the sequence resets and the result is Success.
	/// Failure of either child resets the sequence at once.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult rv;
		switch(idx0)
		{
			case 0: rv = Tick1(sender); break;
			case 1: rv = Tick2(sender); break;
			// An idx0 outside 0..1 means the sequence has already run to completion, so it resets
			// and reports Success.
			default:
				Reset0(sender); // Reset afterward, not before to avoid double reset calling.
				return BehaveResult.Success;
		}
		switch(rv)
		{
			case BehaveResult.Success:
				++idx0;
				if (idx0 >= 2)
				{
					Reset0(sender); // Reset afterward, not before to avoid double reset calling.
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender); // Reset afterward, not before to avoid double reset calling.
				return BehaveResult.Failure;
		}
		// Reached when a child returns Running; idx0 is left unchanged so the same child is ticked
		// again next time.
		return BehaveResult.Running;
		
	}
	
	/// <summary>
	/// Resets both children as well as the index, so a later tick starts again from the start
	/// animation.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(this.rst0 == false) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Passes init1 so that the init forward fires only on the first tick after a reset.
		BehaveResult tickValue = sender.TickAgent(10, this.init1, sender, "Run", 0f);
		sender.LastTickedAction = 10;
		// Once a tick returns Running, later ticks are no longer initial ones. A finished tick
		// sets the flag back to true.
		this.init1 = (tickValue == BehaveResult.Running) ? false : true;
		if(tickValue == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		} 
		else if(tickValue == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(Tree sender)
	{
		if(this.rst1 == false) return;
		this.init1 = true;
		// Reset1 and Reset2 restore the init flag before forwarding the reset, so a restarted
		// action is always initialized again.
		sender.ResetAgent(10, sender, "Run", 0f);
		rst1 = false;
	}
	
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// The evade action is ticked with an empty string parameter and a float parameter of zero.
		BehaveResult tickValue = sender.TickAgent(5, this.init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
		this.init2 = (tickValue == BehaveResult.Running) ? false : true;
		if(tickValue == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		} 
		else if(tickValue == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender)
	{
		if(this.rst2 == false) return;
		this.init2 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		rst2 = false;
	}
	#endregion // Implementation Methods
}
