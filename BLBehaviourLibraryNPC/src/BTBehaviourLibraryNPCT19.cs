/*
 * Runs a three-step sequence for an NPC agent: action 11 with an empty string parameter, then
 * action 10 with "idle", then action 6. Tick enters the sequence through Tick0, which chooses the
 * child for idx0. Each child calls sender.TickAgent, which sends the action id to a bound init,
 * tick or reset delegate, or else to the agent itself. When the first or second child succeeds,
 * Tick0 starts the next child in the same call, so all three can finish within a single Tick. The
 * rst flags mark nodes ticked since their last reset, and Reset0 to Reset3 only act on those.
 */
using Behave.Runtime;
public class BTBehaviourLibraryNPCT19 : Tree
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
	bool resetRequest;bool init1 = true;
bool init2 = true;
/// <summary>
/// Each initN flag is true when the next tick of child N is its first since it finished or was
/// reset.
/// </summary>
bool init3 = true;
bool init;
	/// <summary>
	/// Core.Init runs first. Init(agent) follows, and ReflectForwards(agent) binds delegates only
	/// when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryNPCT19(IAgent agent, bool reflectAgent)
	{
	    Core.Init();
		
		Init(agent);
		if(reflectAgent)
		{
		    ReflectForwards(agent);
		}
	
	}
	
	internal BTBehaviourLibraryNPCT19(IAgent agent):this(agent,true){}
	
	internal BTBehaviourLibraryNPCT19()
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
	public override string Name { get { return "NPC/HugoFacePlayer"; } }
	public override string ToString() { return Name; }
	
	public override int ActiveComponent { get{ return activeComponent;} }

	public override Tree ActiveReferenceTree { get{ return activeReferenceTree;} }

	public override byte[] AssetData { get{ return null;} }
	
	/// <summary>
	/// Always reports true, and any value given to the setter is ignored.
	/// </summary>
	public override bool Plugged { get {return true;} set{ } }
	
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
	/// ActiveAgent and ActiveData hold the arguments only for the duration of Tick0 and are cleared
	/// afterwards.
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
        
        // A Reset requested while Tick0 was running was deferred. It runs here so that the
        // sequence and its children are rewound only after the tick has unwound.
        if(resetRequest)
        {
            Reset(agent, sender, data);
        }
			
	    return result;
	}
			
	/// <summary>
	/// When called during a tick, this only sets resetRequest, and Tick performs the reset once
	/// Tick0 returns.
	/// </summary>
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
	/// Example: for id 10 with init true, AIFStartAnimation runs first. If it returns Failure, the
	/// result is Failure. Otherwise ATFStartAnimation supplies the result, or the agent's Tick does
	/// when ATFStartAnimation is null. Ids 11 and 6 follow the same steps with their own delegates.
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
	        case 11:

		if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
        {
            result = BehaveResult.Failure;
        }
		else if(ATFStop != null)
		{
			result = ATFStop(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick(sender);
		}
		break;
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
	        
	        case 6:

			
		if(init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
		{	
		    result = BehaveResult.Failure;
		}
		else if(ATFLookAtTarget != null)
		{
			result = ATFLookAtTarget(sender);
		}
		else
		{
			result =  sender.ActiveAgent.Tick(sender);
		}
		break;
		// An id outside 11, 10 and 6 logs an error and fails the caller.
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
    /// Any id whose reset forward is null, and any id not listed, is reset through
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender,  string stringParameter, float floatParameter)
    {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;		
		switch(id)
		{
	        case 11:

		// A bound reset forward handles the reset alone and returns before the agent fallback.
		if(ARFStop != null)
		{
			ARFStop(sender);
            activeID = -1;
			return;
		}
		break;
	        case 10:

		if(ARFStartAnimation != null)
		{
			ARFStartAnimation(sender);
            activeID = -1;
			return;
		}
		break;
	        
	        case 6:

		if(ARFLookAtTarget != null)
		{
			ARFLookAtTarget(sender);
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
	/// Returns false and binds nothing for ids other than 11, 10 and 6. The tick and reset setters
	/// below follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
	    switch(id)
	    {
	    case 11: AIFStop = init; break;
	    case 10: AIFStartAnimation = init; break;
	    
	    case 6: AIFLookAtTarget = init; break;
	    default: return false;
	    }
	    return true;
	}
	
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
	    switch(id)
	    {
	    case 11: ATFStop = tick; break;
	    case 10: ATFStartAnimation = tick; break;
	    
	    case 6: ATFLookAtTarget = tick; break;
	    default: return false;
	    }
	    return true;
	}
	
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
	    switch(id)
	    {
	    case 11: ARFStop = reset; break;
	    case 10: ARFStartAnimation = reset; break;
	    
	    case 6: ARFLookAtTarget = reset; break;
	    default: return false;
	    }
	    return true;
	}
	
	/// <summary>
	/// Binds ids 11, 10 and 6 to the target's members named after each action. A null target is
	/// skipped.
	/// </summary>
	public override void ReflectForwards(object target)
	{
	    if(target != null)
        {
	            ReflectForwards(target, 11, "StopAction");
	            ReflectForwards(target, 10, "StartAnimationAction");
	            ReflectForwards(target, 6, "LookAtTargetAction");
        }
	}
	/// <summary>
	/// For each action, a null entry in these forwards sends TickAgent or ResetAgent to the agent
	/// instead.
	/// </summary>
	Behave.Runtime.TickForward AIFStop;
	Behave.Runtime.TickForward ATFStop;
	Behave.Runtime.ResetForward ARFStop;
	Behave.Runtime.TickForward AIFStartAnimation;
	Behave.Runtime.TickForward ATFStartAnimation;
	Behave.Runtime.ResetForward ARFStartAnimation;
	Behave.Runtime.TickForward AIFLookAtTarget;
	Behave.Runtime.TickForward ATFLookAtTarget;
	Behave.Runtime.ResetForward ARFLookAtTarget;
	//SEQUENCE
			int idx0;
	bool rst0;
	/// <summary>
	/// idx0 holds the child to tick next. An idx0 outside 0 to 2 is treated as a finished sequence,
	/// which resets and returns Success.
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
		case 2:
		result = Tick3(sender);
		break;
		default:
		Reset0(sender);
		return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
		idx0++;
		if(idx0>=3)
		{
		Reset0(sender);
		return BehaveResult.Success;
		}
		// After child 0 or 1 succeeds, Tick0 calls itself so the next child starts at once. The
		// recursion is at most three calls deep, because idx0 only grows. Example: action 11
		// succeeds, idx0 becomes 1, and the nested call ticks action 10. If that returns Running,
		// Running is passed up, and the next Tick resumes at action 10 with init2 false.
		switch(idx0-1){
			case 0: return Tick0(sender); 
			case 1: return Tick0(sender); 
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
	/// Skipped unless Tick0 ran since the last reset. Otherwise idx0 goes back to 0 and all three
	/// children reset, each one skipping itself if it was not ticked.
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
		Reset3(sender);
    rst0 = false;
	}
	
	//ACTION
	bool rst1 = false;
	/// <summary>
	/// Success or Failure resets the node so that its next run starts with init. Running leaves
	/// init1 false so the action continues on later ticks.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
	    rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(11,init1,sender,string.Empty,0f);
		sender.LastTickedAction = 11;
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
	
	void Reset1(Tree sender)
	{
	    if(!rst1)
	    {
	        return;
	    }
	    
	    init1 = true;
		sender.ResetAgent(11,sender,string.Empty,0f);
    rst1 = false;
	}
	
	//ACTION
	bool rst2 = false;
	/// <summary>
	/// Ticks action 10 with the string parameter "idle", and the same string is passed when Reset2
	/// resets it.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
	    rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(10,init2,sender,"idle",0f);
		sender.LastTickedAction = 10;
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
		sender.ResetAgent(10,sender,"idle",0f);
    rst2 = false;
	}
	
	//ACTION
	bool rst3 = false;
	/// <summary>
	/// Last child: when it succeeds, idx0 reaches 3, and Tick0 resets the sequence and reports
	/// Success.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
	    rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(6,init3,sender,string.Empty,0f);
		sender.LastTickedAction = 6;
		init3 = result!=BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Sets init3 back to true and has the reset forward for action 6, or the agent, undo the
	/// action.
	/// </summary>
	void Reset3(Tree sender)
	{
	    if(!rst3)
	    {
	        return;
	    }
	    
	    init3 = true;
		sender.ResetAgent(6,sender,string.Empty,0f);
    rst3 = false;
	}
}
