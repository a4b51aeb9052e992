/*
 * Runs a two-step sequence for an NPC agent: action 10 is ticked with the string parameter "run",
 * and once it succeeds action 5 is ticked with an empty string. Tick enters the sequence through
 * Tick0, which uses idx0 to choose Tick1 or Tick2. Each of these calls sender.TickAgent, which
 * sends the action id to a delegate bound by the Set*Forward methods or by ReflectForwards, or to
 * the agent's own Tick when no delegate is bound. The rst flags mark the nodes ticked since their
 * last reset, so the Reset methods only undo work that actually ran.
 */
using Behave.Runtime;
public class BTBehaviourLibraryNPCT18 : Tree
{
    float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	int activeComponent = -1;
	int activeID = -1;
	Tree activeReferenceTree;
	string activeStringParameter = string.Empty;
	float lastTickTime;
	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	int lastTicked;
	bool tickActive;
	/// <summary>
	/// When one of these flags is true, the next tick of its action is the first since the action
	/// finished or was reset, so TickAgent runs that action's init forward first.
	/// </summary>
	bool resetRequest;bool init1 = true;
bool init2 = true;
bool init;
	/// <summary>
	/// Core.Init runs before Init(agent). When reflectAgent is true, ReflectForwards(agent) then
	/// binds the agent's action delegates by name.
	/// </summary>
	internal BTBehaviourLibraryNPCT18(IAgent agent, bool reflectAgent)
	{
	    Core.Init();
		
		Init(agent);
		if(reflectAgent)
		{
		    ReflectForwards(agent);
		}
	
	}
	
	internal BTBehaviourLibraryNPCT18(IAgent agent):this(agent,true){}
	
	internal BTBehaviourLibraryNPCT18()
	{
	    Core.Init();
	}
	
	public override System.Type LibraryActions { get {return typeof (BLBehaviourLibraryNPC.ActionType); } }
	
	public override int ActiveContext { set{activeContext = (BLBehaviourLibraryNPC.ContextType)value;} }
	public override float Frequency { get {return 1f;} }
	
	public override string ActiveStringParameter { get{ return activeStringParameter; } }

	public override float ActiveFloatParameter { get{ return activeFloatParameter; } }
	public override IAgent ActiveAgent{ get{ return activeAgent; } }
    public override object ActiveData { get{ return activeData; } }
	
	public override int LastTickedAction { set{ lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction;} }
	public override int LastTickedDecorator { set{ lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
	public override string Name { get { return "NPC/HugoEvade"; } }
	public override string ToString() { return Name; }
	
	public override int ActiveComponent { get{ return activeComponent;} }

	public override Tree ActiveReferenceTree { get{ return activeReferenceTree;} }

	public override byte[] AssetData { get{ return null;} }
	
	public override bool Plugged { get {return true;} set{ } }
	
	/// <summary>
	/// Records the node being ticked. No id has a reference tree here, so activeReferenceTree is
	/// always cleared.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
            default:
			activeReferenceTree = null;
			break;
		}
	}
	
	/// <summary>
	/// The agent and data are exposed through ActiveAgent and ActiveData only while Tick0 runs.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
	    tickActive = true;
		activeAgent = agent;
		activeData = data;
        lastTickTime =  Resources.Time;
	        
	    BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
        
        tickActive = false;
        
        // A Reset called during Tick0 was only flagged. It runs here, once tickActive is false, so
        // the sequence is never rewound under a node that is still executing.
        if(resetRequest)
        {
            Reset(agent, sender, data);
        }
			
	    return result;
	}
			
	public override void Reset(IAgent agent, Tree sender, object data)
	{
	    if(tickActive)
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
		
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	
	/// <summary>
	/// On a first tick, a Failure from the init forward fails the action at once. Any other init
	/// result goes on in the same call to the tick forward, or to the agent's Tick when no tick
	/// forward is bound. The active id and parameters are visible to callees only during this call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;		
		switch(id)
		{
	        case 10:

		if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
        {
            result = BehaveResult.Failure;
        }
		else if(ATFStartAnimation != null)
		{
			result = ATFStartAnimation(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick(sender);
		}
		break;
	        case 5:

			
		if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
		{	
		    result = BehaveResult.Failure;
		}
		else if(ATFEvadeTarget != null)
		{
			result = ATFEvadeTarget(sender);
		}
		else
		{
			result =  sender.ActiveAgent.Tick(sender);
		}
		break;
		// Any id without a case here is logged, and the calling node fails.
		default:
		Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure;
		break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
    /// <summary>
    /// A bound reset forward replaces the agent's Reset for its id. Ids with no forward, or with no
    /// case, fall through to sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender,  string stringParameter, float floatParameter)
    {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;		
		switch(id)
		{
	        case 10:

		if(ARFStartAnimation != null)
		{
			ARFStartAnimation(sender);
            activeID = -1;
			return;
		}
		break;
	        case 5:

		if(ARFEvadeTarget != null)
		{
			ARFEvadeTarget(sender);
            activeID = -1;
			return;
		}
		break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;		
    }
	
	/// <summary>
	/// These setters bind a delegate for action id 10 or 5. For any other id they return false and
	/// leave every forward unchanged.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
	    switch(id)
	    {
	    case 10: AIFStartAnimation = init; break;
	    case 5: AIFEvadeTarget = init; break;
	    default: return false;
	    }
	    return true;
	}
	
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
	    switch(id)
	    {
	    case 10: ATFStartAnimation = tick; break;
	    case 5: ATFEvadeTarget = tick; break;
	    default: return false;
	    }
	    return true;
	}
	
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
	    switch(id)
	    {
	    case 10: ARFStartAnimation = reset; break;
	    case 5: ARFEvadeTarget = reset; break;
	    default: return false;
	    }
	    return true;
	}
	
	/// <summary>
	/// Binds each action id to the members named after its action. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
	    if(target != null)
        {
	            ReflectForwards(target, 10, "StartAnimationAction");
	            ReflectForwards(target, 5, "EvadeTargetAction");
        }
	}
	/// <summary>
	/// AIF, ATF and ARF hold the init, tick and reset forwards for each action. A null entry makes
	/// TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	Behave.Runtime.TickForward AIFStartAnimation;
	Behave.Runtime.TickForward ATFStartAnimation;
	Behave.Runtime.ResetForward ARFStartAnimation;
	Behave.Runtime.TickForward AIFEvadeTarget;
	Behave.Runtime.TickForward ATFEvadeTarget;
	Behave.Runtime.ResetForward ARFEvadeTarget;
	//SEQUENCE
			int idx0;
	bool rst0;
	/// <summary>
	/// Example: on tick 1, action 10 succeeds, idx0 becomes 1 and Running is returned, so action 5
	/// waits for the next tick. On tick 2, action 5 returns Running. On tick 3, it succeeds, idx0
	/// reaches 2, Reset0 sets it back to 0 and Success is returned. A Failure from either child
	/// resets the whole sequence.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
	    rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
		case 0:
		result = Tick1(sender);
		break;
		case 1:
		result = Tick2(sender);
		break;
		default:
		Reset0(sender);
		return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
		idx0++;
		if(idx0>=2)
		{
		Reset0(sender);
		return BehaveResult.Success;
		}
		return BehaveResult.Running;
		case BehaveResult.Failure:
		Reset0(sender);
		return BehaveResult.Failure;
		default:
		return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Does nothing unless Tick0 has run since the last reset. Otherwise it rewinds to the first
	/// child and resets both children, each of which also skips itself if it was not ticked.
	/// </summary>
	void Reset0(Tree sender)
	{
	    if(!rst0)
	    {
	        return;
	    }
	    
	    idx0 = 0;
		Reset1(sender);
		Reset2(sender);
    rst0 = false;
	}
	
	//ACTION
	bool rst1 = false;
	/// <summary>
	/// A finished result resets the node, which sets init1 back to true. A Running result keeps
	/// init1 false, so later ticks continue the action instead of initialising it again.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
	    rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(10,init1,sender,"run",0f);
		sender.LastTickedAction = 10;
		init1 = result!=BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Sets init1 back to true and lets the action's reset forward, or the agent, undo action 10.
	/// </summary>
	void Reset1(Tree sender)
	{
	    if(!rst1)
	    {
	        return;
	    }
	    
	    init1 = true;
		sender.ResetAgent(10,sender,"run",0f);
    rst1 = false;
	}
	
	//ACTION
	bool rst2 = false;
	BehaveResult Tick2(Tree sender)
	{
	    rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(5,init2,sender,string.Empty,0f);
		sender.LastTickedAction = 5;
		init2 = result!=BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset2(Tree sender)
	{
	    if(!rst2)
	    {
	        return;
	    }
	    
	    init2 = true;
		sender.ResetAgent(5,sender,string.Empty,0f);
    rst2 = false;
	}
}
