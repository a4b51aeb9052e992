/*
 * Runs a fixed behaviour tree named "WILD/BearWander" one step per Tick, with each node written as
 * a private TickN/ResetN pair whose progress lives in the initN, idxN and rstN fields between
 * calls. The root picks one of three branches by agent priority and keeps that choice while the
 * branch reports Running. The branches are a sequence of action 11, a four-way choice of action 10
 * animations, then action 13; a sequence of action 10, then decorator 16 around action 7; and a
 * sequence of action 10, decorator 16 around action 14, then action 11. Leaves call
 * sender.TickAgent with a numeric id, which uses the delegates registered through the
 * Set...Forward methods or ReflectForwards and otherwise falls back to the agent's own Tick. A
 * node that finishes resets its own subtree, and a public Reset made during a Tick is held until
 * that Tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT4 : Behave.Runtime.Tree
{
	//  FIELDS	
	
	private float	activeFloatParameter;
	/// <summary>
	/// activeAgent and activeData are set only for the span of a Tick or Reset call and are nulled
	/// afterwards, so ActiveAgent and ActiveData read null outside those calls.
	/// </summary>
	private IAgent	activeAgent;
	private object	activeData;
	private Tree	activeReferenceTree;

	private float	lastTickTime;
	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write this field, so it holds
	/// whichever id was set most recently.
	/// </summary>
	private int		lastTicked;

	/// <summary>
	/// tickActive is true only while Tick runs the root. Reset checks it and, when it is set,
	/// records resetRequest instead of tearing down node state in the middle of a step; Tick
	/// performs the held reset after clearing tickActive.
	/// </summary>
	private	bool	tickActive		= false;
	private bool	resetRequest	= false;

	// FORWARD	METHODS	




	private	bool	init		= false;



	/// <summary>
	/// Each action or decorator id has three delegate slots: an init forward tried when a leaf
	/// starts a run, a tick forward for each step, and a reset forward. A null slot makes TickAgent
	/// or ResetAgent fall back to the agent. The ids in use are 11, 10, 13, 7, 14 and 16, paired in
	/// ReflectForwards with the names StopAction, StartAnimationAction, WaitAction,
	/// RandomRotateAction, WalkRandomDirAction and DurationDecorator.
	/// </summary>
	private	TickForward AIFStop;
	private	TickForward ATFStop;
	private	ResetForward ARFStop;

	private	TickForward AIFStartAnimation;
	private	TickForward ATFStartAnimation;
	private	ResetForward ARFStartAnimation;

	private	TickForward AIFWait;
	private	TickForward ATFWait;
	private	ResetForward ARFWait;

	private	TickForward AIFRandomRotate;
	private	TickForward ATFRandomRotate;
	private	ResetForward ARFRandomRotate;

	private	TickForward AIFWalkRandomDir;
	private	TickForward ATFWalkRandomDir;
	private	ResetForward ARFWalkRandomDir;

	private	TickForward DIFDuration;
	private	TickForward DTFDuration;
	private	ResetForward DRFDuration;
 



	// CONSTRUCTORS	

	internal BTBehaviourLibraryWildAngryT4( IAgent agent, bool reflectAgent )
	{





		// Core.Init runs before base.Init(agent). When reflectAgent is true, the agent is then
		// handed to ReflectForwards, which passes each id with its name to the base overload.
		Core.Init();

		base.Init( agent );
		
		if( reflectAgent ){
			ReflectForwards( agent );	
		}
	
	}

	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT4( IAgent agent ) : this( agent, true )
	{	
	}

	// LOCAL	FIELDS	

	private	int		activeComponent	= -1;
	/// <summary>
	/// activeID, activeStringParameter and activeFloatParameter hold the arguments of the leaf that
	/// is inside TickAgent or ResetAgent at the moment. TickAgent returns them to -1, empty and 0
	/// before it returns.
	/// </summary>
	private	int		activeID		= -1;
	private string	activeStringParameter = string.Empty;

	private BLBehaviourLibraryWildAngry.ContextType	 activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;

	/// <summary>
	/// An initN flag is true while node N has not yet started its current run. Leaf nodes pass it
	/// to TickAgent as the init argument and set it false while the leaf is Running. Selector and
	/// decorator nodes clear it while Running, and ResetN sets it back to true. The sequence nodes
	/// 1, 9 and 13 have no such flag because they track progress with idxN.
	/// </summary>
	private bool init0 = true;

	private bool init2 = true;

	private bool init3 = true;

	private bool init4 = true;

	private bool init5 = true;

	private bool init6 = true;

	private bool init7 = true;

	private bool init8 = true;

	private bool init10 = true;

	private bool init11 = true;

	private bool init12 = true;

	private bool init14 = true;

	private bool init15 = true;

	private bool init16 = true;

	private bool init17 = true;




	// GENERATED	RUNTIME	

	internal BTBehaviourLibraryWildAngryT4()
	{





		// Unlike the agent constructors, this one calls neither base.Init nor ReflectForwards.
		Core.Init();
		
	}
	             

	// TREE	OVERRIDES	

	public override Type LibraryActions {
		get{ return typeof(BLBehaviourLibraryWildAngry.ActionType); }
	}

	public override int ActiveContext {
		// The int is cast to ContextType without a range check; Reset later returns it to Unknown.
		set{ activeContext = ( BLBehaviourLibraryWildAngry.ContextType ) value;	}
	}

	public override float Frequency {
		get{ return 3f; }
	}

	public override string ActiveStringParameter {
		get{ return activeStringParameter; }
	}
	
	public override float ActiveFloatParameter {
		get{ return activeFloatParameter; }
	}
	
	public override IAgent ActiveAgent {
		get{ return activeAgent; }
	}

	public override object ActiveData {
		get{ return activeData; }
	}
	
	public override int	LastTickedAction {
		// This keeps the typed enum value and also copies it into lastTicked.
		set{ lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType) value; lastTicked = (int) lastTickedAction ; }
	}

	public override int	LastTickedDecorator {
		set{ lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType) value; lastTicked = (int) lastTickedDecorator ; }
	}

	public override string Name {
		get{ return "WILD/BearWander";	}
	}

	public override string ToString() {
		return Name;
	}



	



	public override int	ActiveComponent {
		get{ return activeComponent; }
	}
	
	public override Tree ActiveReferenceTree {
		get{ return activeReferenceTree; }
	}
	
	public override byte[] AssetData {
		get{ return	null; }
	}
	
	public override bool Plugged {
		get{ return true; }
		// Assignments are discarded, so Plugged always reads true.
		set{}
	}





	// METHODS	

	private void SetActiveComponent( int id ) {
		// activeReferenceTree is only ever assigned null, so ActiveReferenceTree is null for every
		// node of this tree.
		activeComponent = id;
		activeReferenceTree = null;
	}



	/// <summary>
	/// The agent and data are stored for the step, the time is recorded, the root is advanced once
	/// and the stored values are cleared. If Reset was called while the root ran, that reset is
	/// carried out now with the same agent, sender and data.
	/// </summary>
	public override BehaveResult Tick( IAgent agent, Tree sender, object data ) {
    
		tickActive	= true;
		activeAgent = agent;
		activeData	= data;
		lastTickTime = Resources.Time;

		// Sequences return Running after each child that succeeds, so one Tick moves the tree on
		// by at most one child within each sequence.
		BehaveResult result = Tick0(sender)    ;
	
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		if( resetRequest ){
			Reset( agent, sender, data );	
		}
			
    	return result;
	}

	/// <summary>
	/// During a Tick the call only sets resetRequest. Otherwise it stores the agent and data so
	/// that leaf resets can reach an agent, runs Reset0, and returns the last-ticked ids and the
	/// context to Unknown.
	/// </summary>
	public override void Reset( IAgent agent, Tree sender, object data ) {

		if( tickActive ){
			resetRequest = true;
			return;	
		}

		resetRequest = false;

		// When a leaf has no reset forward, ResetAgent falls back to sender.ActiveAgent. With this
		// tree as sender, that fallback needs activeAgent to be set here.
		activeAgent = agent;
		activeData	= data;
		
		

		Reset0(sender);  

		activeData = null;
		activeAgent = null;
	
		lastTickedAction	= BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	
    }
   




    /// <summary>
    /// The steps run in a fixed order: the init forward (only when init is true), then the tick
    /// forward, then sender.ActiveAgent.Tick. For example, a Wait leaf (id 13) on its first tick
    /// calls AIFWait; if that returns Running, the call returns Running without touching ATFWait.
    /// The leaf then stores init as false, so on the next tick ATFWait runs. If the init forward
    /// returns Success or Failure, the tick forward still runs in the same call.
    /// </summary>
    public override BehaveResult TickAgent( int id, bool init, Tree sender, string stringParameter, float floatParameter )
	{
       
		BehaveResult	result = BehaveResult.Success;
		activeID			= id;
		this.init			= init;
		activeStringParameter = stringParameter;
		activeFloatParameter  = floatParameter;
		
		// INTEGERS

		switch ( id )
		{
			
		case 11: // : Body Action
			
		if( init && AIFStop != null && ( BehaveResult.Running == AIFStop(sender) ) )
		{
			result = BehaveResult.Running;
		}
		else if( ATFStop != null )
		{
			result = ATFStop(sender);
		}
		else
		{
			// The fallback goes through sender.ActiveAgent rather than a stored agent, so the
			// sender must expose an agent on this path.
			result = sender.ActiveAgent.Tick( sender ); 	
		}
		
			break;
				
		case 10: // : Body Action
			
		if( init && AIFStartAnimation != null && ( BehaveResult.Running == AIFStartAnimation(sender) ) )
		{
			result = BehaveResult.Running;
		}
		else if( ATFStartAnimation != null )
		{
			result = ATFStartAnimation(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick( sender ); 	
		}
		
			break;
				
		case 13: // : Body Action
			
		if( init && AIFWait != null && ( BehaveResult.Running == AIFWait(sender) ) )
		{
			result = BehaveResult.Running;
		}
		else if( ATFWait != null )
		{
			result = ATFWait(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick( sender ); 	
		}
		
			break;
				
		case 7: // : Body Action
			
		if( init && AIFRandomRotate != null && ( BehaveResult.Running == AIFRandomRotate(sender) ) )
		{
			result = BehaveResult.Running;
		}
		else if( ATFRandomRotate != null )
		{
			result = ATFRandomRotate(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick( sender ); 	
		}
		
			break;
				
		case 14: // : Body Action
			
		if( init && AIFWalkRandomDir != null && ( BehaveResult.Running == AIFWalkRandomDir(sender) ) )
		{
			result = BehaveResult.Running;
		}
		else if( ATFWalkRandomDir != null )
		{
			result = ATFWalkRandomDir(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick( sender ); 	
		}
		
			break;
				
		case 16: // : Decorator
			
		if( init && DIFDuration != null && ( BehaveResult.Running == DIFDuration(sender) ) )
		{
			result = BehaveResult.Running;
		}
		else if( DTFDuration != null )
		{
			result = DTFDuration(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick( sender ); 	
		}
		
			break;
						
		default :	
		
			// Any id not listed above is logged and fails the leaf.
			Resources.LogError ("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;	
			break;
		}
		
		// These are cleared so the leaf's parameters are only visible during the call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
    	return result;
	}



	/// <summary>
	/// A registered reset forward handles the id and the method returns early. Otherwise, including
	/// for ids that match no case, the call falls through to the agent's Reset. Unlike TickAgent,
	/// an unknown id is not logged here.
	/// </summary>
	public override void ResetAgent( int id, Tree sender, string stringParameter, float floatParameter )
	{

		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter  = floatParameter;
		
		switch ( id )
		{
			
		case 11: 
			
		if( ARFStop != null )
		{
			ARFStop(sender);
			activeID = -1;
			return;	
		}
		
				
			break;
		
		case 10: 
			
		if( ARFStartAnimation != null )
		{
			ARFStartAnimation(sender);
			activeID = -1;
			return;	
		}
		
				
			break;
		
		case 13: 
			
		if( ARFWait != null )
		{
			ARFWait(sender);
			activeID = -1;
			return;	
		}
		
				
			break;
		
		case 7: 
			
		if( ARFRandomRotate != null )
		{
			ARFRandomRotate(sender);
			activeID = -1;
			return;	
		}
		
				
			break;
		
		case 14: 
			
		if( ARFWalkRandomDir != null )
		{
			ARFWalkRandomDir(sender);
			activeID = -1;
			return;	
		}
		
				
			break;
		
		case 16: 
			
		if( DRFDuration != null )
		{
			DRFDuration(sender);
			activeID = -1;
			return;	
		}
		
					
			break;
		}
		
		sender.ActiveAgent.Reset( sender ); 
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
    	return;
		
	}

	
	






	/// <summary>
	/// The method returns false for any id this tree does not use, so the caller can tell the
	/// delegate was not stored. Passing null clears the slot, which brings back the agent fallback
	/// in TickAgent.
	/// </summary>
	public override bool SetInitForward( int id, TickForward init ) {

		switch ( id )
		{
			
		case 11: AIFStop = init; break; 
		case 10: AIFStartAnimation = init; break; 
		case 13: AIFWait = init; break; 
		case 7: AIFRandomRotate = init; break; 
		case 14: AIFWalkRandomDir = init; break; 
		case 16: DIFDuration = init; break; 
		default: return false;
		}
		return true;
		
	}

	/// <summary>
	/// This follows the same id table as SetInitForward and fills the slots used for each step.
	/// </summary>
	public override bool SetTickForward( int id, TickForward tick ) {

		switch ( id )
		{
			
		case 11: ATFStop = tick; break; 
		case 10: ATFStartAnimation = tick; break; 
		case 13: ATFWait = tick; break; 
		case 7: ATFRandomRotate = tick; break; 
		case 14: ATFWalkRandomDir = tick; break; 
		case 16: DTFDuration = tick; break; 
		default: return false;
		}
		return true;
		
	}

	/// <summary>
	/// This follows the same id table and fills the slots that ResetAgent checks before falling
	/// back to the agent.
	/// </summary>
	public override bool SetResetForward( int id, ResetForward reset ) {

		switch ( id )
		{
			
		case 11: ARFStop = reset; break; 
		case 10: ARFStartAnimation = reset; break; 
		case 13: ARFWait = reset; break; 
		case 7: ARFRandomRotate = reset; break; 
		case 14: ARFWalkRandomDir = reset; break; 
		case 16: DRFDuration = reset; break; 
		default: return false;
		}
		return true;	
		
	}
	
	/// <summary>
	/// A null target does nothing. Otherwise every id in this tree is offered with its name to the
	/// base overload.
	/// </summary>
	public override void ReflectForwards( object target ){
		
		if( target != null ){
			// INTEGERS
			ReflectForwards( target, 11, "StopAction" );
			ReflectForwards( target, 10, "StartAnimationAction" );
			ReflectForwards( target, 13, "WaitAction" );
			ReflectForwards( target, 7, "RandomRotateAction" );
			ReflectForwards( target, 14, "WalkRandomDirAction" );
			ReflectForwards( target, 16, "DurationDecorator" );
		}
	}


	// GENERATED	

	private int idx0;
	/// <summary>
	/// An rstN flag marks that node N has been ticked since its last reset. ResetN returns at once
	/// when the flag is false, so resetting a parent only reaches subtrees that actually ran, and
	/// ResetAgent is never called for leaves that did not start. idxN holds the child position for
	/// sequences 1, 9 and 13 and the chosen child number for selectors 0 and 3.
	/// </summary>
	private bool rst0;
	private int idx1;
	private bool rst1;
	private bool rst2;
	private int idx3;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private int idx9;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private int idx13;
	private bool rst13;
	private bool rst14;
	private bool rst15;
	private bool rst16;
	private bool rst17;



	/// <summary>
	/// SelectTopPriority is called only while init0 is true. Output1, Output2 and Output3 choose
	/// Tick1, Tick9 or Tick13, and any other value fails at once without a reset; init0 stays true,
	/// so the next Tick selects again. While the chosen branch is Running, init0 is false, so later
	/// ticks stay on that branch even if priorities change. Success or Failure calls Reset0 and
	/// clears the choice.
	/// </summary>
	private	BehaveResult Tick0 (Tree sender)
	{
		rst0	= true;

		SetActiveComponent(0);
		
		if( init0 ) {

			switch( ( BLBehaviourLibraryWildAngry.PriorityType ) sender.ActiveAgent.SelectTopPriority( sender, 0, 1, 2, 0,1,2 ) )
			{
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1 :

					idx0	=	1;
					break;

				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2 :

					idx0	=	9;
					break;

				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput3 :

					idx0	=	13;
					break;

				default :

					return BehaveResult.Failure;

			}
			
		}
	
		BehaveResult result = BehaveResult.Failure;

		switch( idx0 ){
				
				case 1:
				    result = Tick1(sender);
					break;

				case 9:
				    result = Tick9(sender);
					break;

				case 13:
				    result = Tick13(sender);
					break;

			}
			
		switch( result ){
			case BehaveResult.Success:
				Reset0(sender);
				return  BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init0	=	false;
				return BehaveResult.Running;
		}
				
	
		return BehaveResult.Failure;
	}

	/// <summary>
	/// All three branches are reset here, but each returns immediately unless it was ticked.
	/// </summary>
	private void Reset0 (Tree sender)
	{
		if( !rst0 ){ return;}

		init0	=   true;
		idx0	=	0;

		Reset1(sender);

		Reset9(sender);

		Reset13(sender);


		rst0=false;
	}



	/// <summary>
	/// This is a sequence of Tick2, Tick3 and Tick8 that runs one child per call. For example,
	/// Tick2 succeeds, idx1 becomes 1 and the node returns Running; the next Tick runs Tick3. After
	/// Tick8 succeeds, idx1 reaches 3, the sequence resets and returns Success. A Failure from any
	/// child resets the whole sequence and fails.
	/// </summary>
	private	BehaveResult Tick1 (Tree sender)
	{
		rst1	= true;

		SetActiveComponent(1);
		
		BehaveResult result;

		switch( idx1 ){

			case 0:
			    result = Tick2(sender);
				break;

			case 1:
			    result = Tick3(sender);
				break;

			case 2:
			    result = Tick8(sender);
				break;

			default:
				Reset1(sender);
				return  BehaveResult.Success;

		}
		
			
		switch( result ){
			case BehaveResult.Success:
				idx1	+=	1;

				if ( idx1 >= 3 ) {
					Reset1(sender);
					return BehaveResult.Success;
				}

				return 	BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender); 
				return BehaveResult.Failure;
		}
				
	
		return BehaveResult.Running;
	}

	private void Reset1 (Tree sender)
	{
		if( !rst1  ){ return;}

		idx1	=	0;

		Reset2(sender);

		Reset3(sender);

		Reset8(sender);


		rst1=false;
	}



	/// <summary>
	/// This is the leaf pattern shared by every action node below. It calls TickAgent with its own
	/// init flag, records the action id, and keeps init false while Running. On Success or Failure
	/// it resets itself, so the next run starts with init true again.
	/// </summary>
	private	BehaveResult Tick2 (Tree sender)
	{
		rst2	= true;

		SetActiveComponent(2);

		BehaveResult result = sender.TickAgent(11, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
		init2 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset2(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset2(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	/// <summary>
	/// ResetAgent gets the same id, string and float as the tick call, so a reset forward sees the
	/// same parameters.
	/// </summary>
	private void Reset2 (Tree sender)
	{
		if( !rst2 ){ return;}

		init2 = true;

		sender.ResetAgent(11, sender, string.Empty, 0f); 


		rst2=false;
	}



	/// <summary>
	/// A four-way selector works like Tick0: outputs 1 to 4 choose Tick4 to Tick7, and each of
	/// those starts action 10 with a different animation string. A failed selection returns Failure
	/// without a reset here, and Tick1's Reset1 then clears this node through Reset3.
	/// </summary>
	private	BehaveResult Tick3 (Tree sender)
	{
		rst3	= true;

		SetActiveComponent(3);
		
		if( init3 ) {

			switch( ( BLBehaviourLibraryWildAngry.PriorityType ) sender.ActiveAgent.SelectTopPriority( sender, 0, 1, 2, 3,0,1,2,3 ) )
			{
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1 :

					idx3	=	4;
					break;

				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2 :

					idx3	=	5;
					break;

				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput3 :

					idx3	=	6;
					break;

				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput4 :

					idx3	=	7;
					break;

				default :

					return BehaveResult.Failure;

			}
			
		}
	
		BehaveResult result = BehaveResult.Failure;

		switch( idx3 ){
				
				case 4:
				    result = Tick4(sender);
					break;

				case 5:
				    result = Tick5(sender);
					break;

				case 6:
				    result = Tick6(sender);
					break;

				case 7:
				    result = Tick7(sender);
					break;

			}
			
		switch( result ){
			case BehaveResult.Success:
				Reset3(sender);
				return  BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init3	=	false;
				return BehaveResult.Running;
		}
				
	
		return BehaveResult.Failure;
	}

	private void Reset3 (Tree sender)
	{
		if( !rst3 ){ return;}

		init3	=   true;
		idx3	=	0;

		Reset4(sender);

		Reset5(sender);

		Reset6(sender);

		Reset7(sender);


		rst3=false;
	}



	/// <summary>
	/// This is a leaf for action 10 with "B_Idle"; Tick5 to Tick7 repeat it with "B_Eat",
	/// "B_Stand_Taunt" and "B_Scratch".
	/// </summary>
	private	BehaveResult Tick4 (Tree sender)
	{
		rst4	= true;

		SetActiveComponent(4);

		BehaveResult result = sender.TickAgent(10, init4, sender, "B_Idle", 0f);
		sender.LastTickedAction = 10;
		init4 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset4(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset4(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	private void Reset4 (Tree sender)
	{
		if( !rst4 ){ return;}

		init4 = true;

		sender.ResetAgent(10, sender, "B_Idle", 0f); 


		rst4=false;
	}



	private	BehaveResult Tick5 (Tree sender)
	{
		rst5	= true;

		SetActiveComponent(5);

		BehaveResult result = sender.TickAgent(10, init5, sender, "B_Eat", 0f);
		sender.LastTickedAction = 10;
		init5 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset5(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset5(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	private void Reset5 (Tree sender)
	{
		if( !rst5 ){ return;}

		init5 = true;

		sender.ResetAgent(10, sender, "B_Eat", 0f); 


		rst5=false;
	}



	private	BehaveResult Tick6 (Tree sender)
	{
		rst6	= true;

		SetActiveComponent(6);

		BehaveResult result = sender.TickAgent(10, init6, sender, "B_Stand_Taunt", 0f);
		sender.LastTickedAction = 10;
		init6 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset6(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset6(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	private void Reset6 (Tree sender)
	{
		if( !rst6 ){ return;}

		init6 = true;

		sender.ResetAgent(10, sender, "B_Stand_Taunt", 0f); 


		rst6=false;
	}



	private	BehaveResult Tick7 (Tree sender)
	{
		rst7	= true;

		SetActiveComponent(7);

		BehaveResult result = sender.TickAgent(10, init7, sender, "B_Scratch", 0f);
		sender.LastTickedAction = 10;
		init7 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset7(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset7(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	private void Reset7 (Tree sender)
	{
		if( !rst7 ){ return;}

		init7 = true;

		sender.ResetAgent(10, sender, "B_Scratch", 0f); 


		rst7=false;
	}



	/// <summary>
	/// This is a leaf for action 13 with float 1. With this tree as sender, a forward can read that
	/// value through ActiveFloatParameter during the call.
	/// </summary>
	private	BehaveResult Tick8 (Tree sender)
	{
		rst8	= true;

		SetActiveComponent(8);

		BehaveResult result = sender.TickAgent(13, init8, sender, string.Empty, 1f);
		sender.LastTickedAction = 13;
		init8 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset8(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset8(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	private void Reset8 (Tree sender)
	{
		if( !rst8 ){ return;}

		init8 = true;

		sender.ResetAgent(13, sender, string.Empty, 1f); 


		rst8=false;
	}



	/// <summary>
	/// This is a two-step sequence of Tick10 then Tick11. It advances on each Success, returns
	/// Running until idx9 reaches 2, then resets and succeeds.
	/// </summary>
	private	BehaveResult Tick9 (Tree sender)
	{
		rst9	= true;

		SetActiveComponent(9);

		BehaveResult result;

		switch( idx9 ){

			case 0:
			    result = Tick10(sender);
				break;

			case 1:
			    result = Tick11(sender);
				break;

			default:
				Reset9(sender);
				return  BehaveResult.Success;

		}
		
			
		switch( result ){
			case BehaveResult.Success:
				idx9	+=	1;

				if ( idx9 >= 2 ) {
					Reset9(sender);
					return BehaveResult.Success;
				}

				return 	BehaveResult.Running;
			case BehaveResult.Failure:
				Reset9(sender); 
				return BehaveResult.Failure;
		}
				
	
		return BehaveResult.Running;
	}

	private void Reset9 (Tree sender)
	{
		if( !rst9  ){ return;}

		idx9	=	0;

		Reset10(sender);

		Reset11(sender);


		rst9=false;
	}



	private	BehaveResult Tick10 (Tree sender)
	{
		rst10	= true;

		SetActiveComponent(10);

		BehaveResult result = sender.TickAgent(10, init10, sender, "B_Idle", 0f);
		sender.LastTickedAction = 10;
		init10 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset10(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset10(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	private void Reset10 (Tree sender)
	{
		if( !rst10 ){ return;}

		init10 = true;

		sender.ResetAgent(10, sender, "B_Idle", 0f); 


		rst10=false;
	}



	/// <summary>
	/// Decorator 16 (float 1) wraps Tick12. If the decorator succeeds, the child is ticked and its
	/// result is returned. If the decorator is Running, the child is ticked anyway; a child that
	/// finishes is reset so it starts over while the node stays Running. For example, if the child
	/// completes twice while the decorator keeps returning Running, it restarts both times. The
	/// node ends only when the decorator returns Success or Failure.
	/// </summary>
	private	BehaveResult Tick11 (Tree sender)
	{
		rst11	= true;

		SetActiveComponent(11);

		BehaveResult result = sender.TickAgent(16, init11, sender, string.Empty, 1f);
		// This records the decorator id through LastTickedDecorator rather than LastTickedAction.
		sender.LastTickedDecorator = 16;
		
		switch( result )
		{
			case BehaveResult.Success :

				switch( Tick12(sender) )
				{
					case BehaveResult.Success :
						Reset11(sender);						
						return BehaveResult.Success;

					case BehaveResult.Failure :
						Reset11(sender);						
						return BehaveResult.Failure;

					default :
						init11	=	false;
						return BehaveResult.Running;
				}

			case BehaveResult.Failure :

					// A Failure from the decorator resets the node and reports Success without
					// ticking the child.
					Reset11(sender);						
					return BehaveResult.Success;

			default :
			
			switch( Tick12(sender) )
			{
				case BehaveResult.Success :
				case BehaveResult.Failure :
					// Tick12 has already reset itself on completion, so this call finds rst12
					// false and does nothing more.
					Reset12(sender);			
					break;
			}
			
			init11	=	false;
			return BehaveResult.Running;
		}		
	}

	/// <summary>
	/// The decorator is reset first and then its child.
	/// </summary>
	private void Reset11 (Tree sender)
	{
		if( !rst11 ){ return;}

		init11 = true;

		sender.ResetAgent(16, sender, string.Empty, 1f); 

		Reset12(sender);


		rst11=false;
	}



	/// <summary>
	/// This is a leaf for action 7, the child of decorator Tick11.
	/// </summary>
	private	BehaveResult Tick12 (Tree sender)
	{
		rst12	= true;

		SetActiveComponent(12);

		BehaveResult result = sender.TickAgent(7, init12, sender, string.Empty, 0f);
		sender.LastTickedAction = 7;
		init12 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset12(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset12(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	private void Reset12 (Tree sender)
	{
		if( !rst12 ){ return;}

		init12 = true;

		sender.ResetAgent(7, sender, string.Empty, 0f); 


		rst12=false;
	}



	/// <summary>
	/// This is a three-step sequence of Tick14, Tick15 and Tick17. It uses the same
	/// one-child-per-call advance as Tick1 and succeeds when idx13 reaches 3.
	/// </summary>
	private	BehaveResult Tick13 (Tree sender)
	{
		rst13	= true;

		SetActiveComponent(13);

		BehaveResult result;

		switch( idx13 ){

			case 0:
			    result = Tick14(sender);
				break;

			case 1:
			    result = Tick15(sender);
				break;

			case 2:
			    result = Tick17(sender);
				break;

			default:
				Reset13(sender);
				return  BehaveResult.Success;

		}
		
			
		switch( result ){
			case BehaveResult.Success:
				idx13	+=	1;

				if ( idx13 >= 3 ) {
					Reset13(sender);
					return BehaveResult.Success;
				}

				return 	BehaveResult.Running;
			case BehaveResult.Failure:
				Reset13(sender); 
				return BehaveResult.Failure;
		}
				
	
		return BehaveResult.Running;
	}

	private void Reset13 (Tree sender)
	{
		if( !rst13  ){ return;}

		idx13	=	0;

		Reset14(sender);

		Reset15(sender);

		Reset17(sender);


		rst13=false;
	}



	/// <summary>
	/// This is a leaf for action 10 with "B_Walk", the first step of the third branch.
	/// </summary>
	private	BehaveResult Tick14 (Tree sender)
	{
		rst14	= true;

		SetActiveComponent(14);

		BehaveResult result = sender.TickAgent(10, init14, sender, "B_Walk", 0f);
		sender.LastTickedAction = 10;
		init14 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset14(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset14(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	private void Reset14 (Tree sender)
	{
		if( !rst14 ){ return;}

		init14 = true;

		sender.ResetAgent(10, sender, "B_Walk", 0f); 


		rst14=false;
	}



	/// <summary>
	/// This decorator node works the same way as Tick11, with float 1.5 and Tick16 as the wrapped
	/// child.
	/// </summary>
	private	BehaveResult Tick15 (Tree sender)
	{
		rst15	= true;

		SetActiveComponent(15);

		BehaveResult result = sender.TickAgent(16, init15, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 16;
		
		switch( result )
		{
			case BehaveResult.Success :

				switch( Tick16(sender) )
				{
					case BehaveResult.Success :
						Reset15(sender);						
						return BehaveResult.Success;

					case BehaveResult.Failure :
						Reset15(sender);						
						return BehaveResult.Failure;

					default :
						init15	=	false;
						return BehaveResult.Running;
				}

			case BehaveResult.Failure :

					Reset15(sender);						
					return BehaveResult.Success;

			default :
			
			switch( Tick16(sender) )
			{
				case BehaveResult.Success :
				case BehaveResult.Failure :
					Reset16(sender);			
					break;
			}
			
			init15	=	false;
			return BehaveResult.Running;
		}		
	}

	/// <summary>
	/// Reset15 resets decorator 16 with the same 1.5 parameter, then the child.
	/// </summary>
	private void Reset15 (Tree sender)
	{
		if( !rst15 ){ return;}

		init15 = true;

		sender.ResetAgent(16, sender, string.Empty, 1.5f); 

		Reset16(sender);


		rst15=false;
	}



	/// <summary>
	/// This is a leaf for action 14 with float 0.33, run under decorator Tick15.
	/// </summary>
	private	BehaveResult Tick16 (Tree sender)
	{
		rst16	= true;

		SetActiveComponent(16);

		BehaveResult result = sender.TickAgent(14, init16, sender, string.Empty, 0.33f);
		sender.LastTickedAction = 14;
		init16 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset16(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset16(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	private void Reset16 (Tree sender)
	{
		if( !rst16 ){ return;}

		init16 = true;

		sender.ResetAgent(14, sender, string.Empty, 0.33f); 


		rst16=false;
	}



	/// <summary>
	/// This is a second leaf for action 11, with its own init17 and rst17 flags, so its state is
	/// kept apart from Tick2, which uses the same id.
	/// </summary>
	private	BehaveResult Tick17 (Tree sender)
	{
		rst17	= true;

		SetActiveComponent(17);

		BehaveResult result = sender.TickAgent(11, init17, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
		init17 =	result != BehaveResult.Running;
		
		if ( result == BehaveResult.Success ) {
    		Reset17(sender);
    		return BehaveResult.Success;
    	}
    	
    	if ( result == BehaveResult.Failure ) {
    		Reset17(sender);
    		return BehaveResult.Failure;
    	}
    	
    	return BehaveResult.Running;
		
	}

	private void Reset17 (Tree sender)
	{
		if( !rst17 ){ return;}

		init17 = true;

		sender.ResetAgent(11, sender, string.Empty, 0f); 


		rst17=false;
	}


}
