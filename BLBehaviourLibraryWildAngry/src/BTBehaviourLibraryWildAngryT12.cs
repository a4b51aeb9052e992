/*
 * Runs a fixed behaviour tree for one agent: a root sequence first plays the "Trot" animation and
 * seeks a target, then stops, lets the agent pick one of two attack animations, performs the
 * attack and waits briefly. Each node is a TickN/ResetN pair with its own index, init and rst
 * fields, so progress persists between calls to Tick and a node keeps running across ticks until
 * it reports Success or Failure. Leaves reach the agent through sender.TickAgent and
 * sender.ResetAgent, which route by action id to forward delegates registered through the
 * Set*Forward methods or ReflectForwards, or else to the agent's own Tick and Reset. A Reset
 * requested while a tick is in progress is deferred until the tick unwinds.
 */
using System;
using Behave.Runtime;
using ActionType = BLBehaviourLibraryWildAngry.ActionType;
using DecoratorType = BLBehaviourLibraryWildAngry.DecoratorType;
using ContextType = BLBehaviourLibraryWildAngry.ContextType;
using PriorityType = BLBehaviourLibraryWildAngry.PriorityType;

public class BTBehaviourLibraryWildAngryT12 : Tree 
{
	private float		activeFloatParameter;

	/// <summary>
	/// activeAgent and activeData are set only while Tick or Reset runs and are cleared afterwards,
	/// so they read null between calls.
	/// </summary>
	private IAgent		activeAgent = null;
	private object		activeData = null;
	private Tree		activeReferenceTree = null;

	/// <summary>
	/// activeID, activeStringParameter and activeFloatParameter describe the action being
	/// dispatched by TickAgent or ResetAgent; TickAgent returns them to -1, empty and zero when it
	/// finishes.
	/// </summary>
	private int			activeComponent = -1;
	private int			activeID = -1;
	private string		activeStringParameter = string.Empty;
	private ContextType		activeContext = ContextType.Unknown;
	private ActionType		lastTickedAction = ActionType.Unknown;
	private DecoratorType	lastTickedDecorator = DecoratorType.Unknown;

	private float		lastTickTime;
	private int		lastTicked;
	/// <summary>
	/// tickActive marks that the root is being traversed; a Reset arriving then only sets
	/// resetRequest, so node state is not torn down mid-traversal, and Tick performs the reset once
	/// the traversal returns.
	/// </summary>
	private bool		tickActive = false;
	private bool		resetRequest = false;
	private	bool		init = false;
	
	/// <summary>
	/// Forward delegates for each action: the AIF one runs on a leaf's first tick and can veto it
	/// with Failure, the ATF one replaces the agent's tick, and the ARF one replaces the agent's
	/// reset; null means fall back to the agent.
	/// </summary>
	private	TickForward		AIFStop = null;
	private	TickForward		ATFStop = null;
	private ResetForward	ARFStop = null;
	private	TickForward		AIFStartAnimation = null;
	private	TickForward		ATFStartAnimation = null;
	private ResetForward	ARFStartAnimation = null;
	private	TickForward		AIFWait = null;
	private	TickForward		ATFWait = null;
	private ResetForward	ARFWait = null;
	private	TickForward		AIFSeekTarget = null;
	private	TickForward		ATFSeekTarget = null;
	private ResetForward	ARFSeekTarget = null;
	private	TickForward		AIFAttack = null;
	private	TickForward		ATFAttack = null;
	private ResetForward	ARFAttack = null;
	
	/// <summary>
	/// Core.Init runs before Init(agent); when reflectAgent is true the agent is also passed to
	/// ReflectForwards so forwards can be looked up on it.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT12(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = ContextType.Unknown;

		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		
		Core.Init();

		Init(agent);

		if(reflectAgent) ReflectForwards(agent);
	}

	internal BTBehaviourLibraryWildAngryT12(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Only initialises Core: Init is not called and no forwards are bound, so any forwards come
	/// only from later Set*Forward or ReflectForwards calls.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT12()
	{
		Core.Init();
	}
	
	public override Type LibraryActions { get { return typeof(ActionType); } }
	
	public override int ActiveContext
	{
		set { activeContext = (ContextType)value; }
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
	
	/// <summary>
	/// Setting either this or LastTickedDecorator also stores the int value in lastTicked, so
	/// lastTicked holds whichever of the two was set last.
	/// </summary>
	public override int LastTickedAction
	{
		set { lastTickedAction = (ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	
	public override int LastTickedDecorator
	{
		set { lastTickedDecorator = (DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	
	public override string Name { get { return "WILD/PantherChase"; } }
	
	public override string ToString() { return Name; }

	public override int ActiveComponent { get { return activeComponent; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reads true; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records which node number is being ticked, readable through ActiveComponent;
	/// activeReferenceTree is only ever set to null in this code.
	/// </summary>
	void SetActiveComponent(int id) { activeComponent = id; activeReferenceTree = null;  }

	/// <summary>
	/// Publishes agent and data for the traversal, runs the root, then clears them before honouring
	/// any reset requested from inside the traversal; the root's Success, Failure or Running is
	/// returned unchanged.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{		
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// Outside a tick, this resets the root, which cascades only into nodes whose rst flag shows
	/// they were ticked since their last reset, and then forgets the last ticked action, decorator
	/// and context.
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
		
		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		activeContext = ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches an action id to its forwards. On an init tick, an init forward that returns
	/// Failure ends the call with Failure; any other init result falls through to the tick forward,
	/// or to the agent's own Tick when no tick forward is set. Example: id 2 with init true,
	/// AIFAttack returning Success and ATFAttack null gives sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
		
			case 11: //StopAction
				if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFStop != null) result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
				
			case 10: //StartAnimationAction
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFStartAnimation != null) result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
				
			case 13: //WaitAction
				if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFWait != null) result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
				
			case 8: //SeekTargetAction
				if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFSeekTarget != null) result = ATFSeekTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
				
			case 2: //AttackAction
				if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFAttack != null) result = ATFAttack(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
				
			// Ids other than the five actions used by this tree are logged and fail.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		// Clear the per-action context so properties read outside a dispatch see -1, empty and
		// zero.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	
	/// <summary>
	/// A registered reset forward handles the reset and returns early after clearing activeID; ids
	/// without one, including ids this tree does not use, fall through to the agent's own Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
		
			case 11: //StopAction
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 10: //StartAnimationAction
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 13: //WaitAction
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 8: //SeekTargetAction
				if(ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 2: //AttackAction
				if(ARFAttack != null)
				{
					ARFAttack(sender);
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
	/// Stores the init forward for one of the five action ids and returns true; any other id stores
	/// nothing and returns false. Storing null restores the fallback behaviour.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 11: AIFStop = init; break;
			case 10: AIFStartAnimation = init; break;
			case 13: AIFWait = init; break;
			case 8: AIFSeekTarget = init; break;
			case 2: AIFAttack = init; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, for the delegate that replaces the agent's tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 11: ATFStop = tick; break;
			case 10: ATFStartAnimation = tick; break;
			case 13: ATFWait = tick; break;
			case 8: ATFSeekTarget = tick; break;
			case 2: ATFAttack = tick; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping again, for the delegate that replaces the agent's reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 11: ARFStop = reset; break;
			case 10: ARFStartAnimation = reset; break;
			case 13: ARFWait = reset; break;
			case 8: ARFSeekTarget = reset; break;
			case 2: ARFAttack = reset; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// For a non-null target, hands each of the five action ids paired with its action name to the
	/// base class so forwards can be bound from the target; a null target changes nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{ 
			base.ReflectForwards(target, 11, "StopAction");
			base.ReflectForwards(target, 10, "StartAnimationAction");
			base.ReflectForwards(target, 13, "WaitAction");
			base.ReflectForwards(target, 8, "SeekTargetAction");
			base.ReflectForwards(target, 2, "AttackAction");
		}
	}
	
	/// <summary>
	/// idx0 is the root sequence's current child; rst0 records that the node was ticked since its
	/// last reset, so Reset0 skips untouched nodes.
	/// </summary>
	private int		idx0 = 0;
	private bool	rst0 = false;
	
	/// <summary>
	/// Root sequence of two children: the trot-and-seek sequence and the attack sequence. A child's
	/// Success advances idx0 but returns Running, so the next child starts on the next Tick; once
	/// the second succeeds idx0 reaches 2, the node resets and reports Success. Any Failure resets
	/// the node and fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		if(!rst0) rst0 = true;
		
		SetActiveComponent(0);

		BehaveResult tickResult;
		
		switch(idx0)
		{
		 


			case 0 :
				tickResult = Tick1(sender);
				break;
			
			case 1 :
				tickResult = Tick4(sender);
				break;
			
			// An out-of-range index resets the node and reports Success.
			default: 
				Reset0(sender);
				return BehaveResult.Success;
		}
		
		switch(tickResult)
		{
		 


			case BehaveResult.Success:
		
				if(++idx0 >= 2) 
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
		
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
		 
	}
	
	/// <summary>
	/// idx0 returns to 0, so the next Tick after a reset starts again from the "Trot" animation.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0) return;
		
		idx0 = 0;

		Reset1(sender);
		Reset4(sender);
		
		rst0 = false;
	}
	
	private int		idx1 = 0;
	private bool	rst1 = false;
	
	/// <summary>
	/// Sequence of the "Trot" animation then target seeking, following the same one-child-per-tick
	/// rule as the root.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		if(!rst1) rst1 = true;
		
		SetActiveComponent(1);

		BehaveResult tickResult;
		
		switch(idx1)
		{
		 


			case 0 :
				tickResult = Tick2(sender);
				break;
			
			case 1 :
				tickResult = Tick3(sender);
				break;
			
			default: 
				Reset1(sender);
				return BehaveResult.Success;
		}
		
		switch(tickResult)
		{
		 


			case BehaveResult.Success:
		
				if(++idx1 >= 2) 
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
		
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
		 
	}
	
	private void Reset1(Tree sender)
	{
		if(!rst1) return;
		
		idx1 = 0;

		Reset2(sender);
		Reset3(sender);
		
		rst1 = false;
	}
	
	/// <summary>
	/// init2 is true when the next tick of this leaf is a fresh start and is passed to TickAgent so
	/// the init forward runs once; it stays false while the action reports Running.
	/// </summary>
	private	bool	init2 = true;
	private	bool	rst2 = false;
	
	/// <summary>
	/// Leaf for the StartAnimation action with "Trot"; after ticking it records the action on
	/// sender as last ticked. A finished action resets the leaf, which sends ResetAgent with the
	/// same parameters.
	/// </summary>
	private	BehaveResult Tick2(Tree sender)
	{
		if(!rst2) rst2 = true;
		
		SetActiveComponent(2);

		BehaveResult result = sender.TickAgent((int)ActionType.StartAnimationAction, init2, sender, "Trot", 0);
	
		sender.LastTickedAction = (int)ActionType.StartAnimationAction;
		
		init2 = !(result == BehaveResult.Running);
	
		switch(result)
		{
			case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender)
	{
		if(!rst2) return;
		
		init2 = true;
		
		sender.ResetAgent((int)ActionType.StartAnimationAction, sender, "Trot", 0);
		
		rst2 = false;
	}

	
	private	bool	init3 = true;
	private	bool	rst3 = false;
	
	private	BehaveResult Tick3(Tree sender)
	{
		if(!rst3) rst3 = true;
		
		SetActiveComponent(3);

		// 3 is given to the seek action as its float parameter, readable through
		// ActiveFloatParameter while it runs.
		BehaveResult result = sender.TickAgent((int)ActionType.SeekTargetAction, init3, sender, string.Empty, 3f);
	
		sender.LastTickedAction = (int)ActionType.SeekTargetAction;
		
		init3 = !(result == BehaveResult.Running);
	
		switch(result)
		{
			case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}
	
	private void Reset3(Tree sender)
	{
		if(!rst3) return;
		
		init3 = true;
		
		sender.ResetAgent((int)ActionType.SeekTargetAction, sender, string.Empty, 3f);
		
		rst3 = false;
	}

	
	private int		idx4 = 0;
	private bool	rst4 = false;
	
	/// <summary>
	/// Attack sequence of Stop, attack selection, Attack and Wait. Unlike the root, success at
	/// index 0 or 2 re-enters Tick4 at once, so the next child runs in the same tick. Example: Stop
	/// succeeds, idx4 becomes 1 and the selector runs immediately; when it later succeeds idx4
	/// becomes 2 and Attack waits for the next tick; Attack's success makes idx4 3 and Wait starts
	/// at once; Wait's success makes idx4 4, resetting the node with Success.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		if(!rst4) rst4 = true;
		
		SetActiveComponent(4);

		BehaveResult tickResult;
		
		switch(idx4)
		{
		 


			case 0 :
				tickResult = Tick5(sender);
				break;
			
			case 1 :
				tickResult = Tick6(sender);
				break;
			
			case 2 :
				tickResult = Tick9(sender);
				break;
			
			case 3 :
				tickResult = Tick10(sender);
				break;
			
			default: 
				Reset4(sender);
				return BehaveResult.Success;
		}
		
		switch(tickResult)
		{
		 


			case BehaveResult.Success:
		
				if(++idx4 >= 4) 
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				if(idx4 == 1) return Tick4(sender);
				if(idx4 == 3) return Tick4(sender);
				return BehaveResult.Running;
		
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
		 
	}
	
	/// <summary>
	/// Resets all four children; each one skips itself unless it was ticked.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if(!rst4) return;
		
		idx4 = 0;

		Reset5(sender);
		Reset6(sender);
		Reset9(sender);
		Reset10(sender);
		
		rst4 = false;
	}
	
	private	bool	init5 = true;
	private	bool	rst5 = false;
	
	/// <summary>
	/// Leaf for the Stop action with no parameters.
	/// </summary>
	private	BehaveResult Tick5(Tree sender)
	{
		if(!rst5) rst5 = true;
		
		SetActiveComponent(5);

		BehaveResult result = sender.TickAgent((int)ActionType.StopAction, init5, sender, string.Empty, 0);
	
		sender.LastTickedAction = (int)ActionType.StopAction;
		
		init5 = !(result == BehaveResult.Running);
	
		switch(result)
		{
			case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if(!rst5) return;
		
		init5 = true;
		
		sender.ResetAgent((int)ActionType.StopAction, sender, string.Empty, 0);
		
		rst5 = false;
	}

	
	/// <summary>
	/// idx6 holds the chosen branch's node number, 7 or 8, while it runs; init6 means a new choice
	/// is needed on the next tick.
	/// </summary>
	private int		idx6 = 0;
	private bool	init6 = true;
	private bool	rst6 = false;
	
	private BehaveResult Tick6(Tree sender)
	{
		if(!rst6) rst6 = true;
		
		SetActiveComponent(6);


		// Priority selector: on a fresh start the agent's SelectTopPriority picks a branch, and
		// that choice is kept while the branch returns Running. An unrecognised result fails
		// straight away without resetting here; the parent's Reset4 then clears this node.
		if(init6)
		{
			// Output 1 selects the "Attack" animation leaf and output 2 the "Jump_Attack" leaf.
			switch((PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 

				0/*Debug.Condition Priority*/,									 

				1/*Execute Priority*/,									 

				0/*Debug Priority*/,									 

				1/*Priority*/									 
			
			)) 
			{


				case PriorityType.PriorityOutput1:
					idx6 = 7;
					break;

				case PriorityType.PriorityOutput2:
					idx6 = 8;
					break;


				case PriorityType.Unknown:
					return BehaveResult.Failure;

				default:
					return BehaveResult.Failure;

			}
		}

		// Failure is the result for an idx6 that matches neither branch.
		BehaveResult tickResult = BehaveResult.Failure;
		
		switch(idx6)
		{

			
			case 7 :
				tickResult = Tick7(sender); 
				break;
			
			case 8 :
				tickResult = Tick8(sender); 
				break;
			
		}
		
		switch(tickResult)
		{
		
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
				
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
				
			// Running keeps the current branch by clearing init6, so the next tick skips the
			// selection.
			default:
				init6 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets both branch leaves; only the one that was ticked actually sends ResetAgent.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if(!rst6) return;

		init6 = true;
		idx6 = 0;

		Reset7(sender);
		Reset8(sender);
		
		rst6 = false;
	}
	
	private	bool	init7 = true;
	private	bool	rst7 = false;
	
	/// <summary>
	/// Leaf for the StartAnimation action with "Attack", reached through priority output 1.
	/// </summary>
	private	BehaveResult Tick7(Tree sender)
	{
		if(!rst7) rst7 = true;
		
		SetActiveComponent(7);

		BehaveResult result = sender.TickAgent((int)ActionType.StartAnimationAction, init7, sender, "Attack", 0);
	
		sender.LastTickedAction = (int)ActionType.StartAnimationAction;
		
		init7 = !(result == BehaveResult.Running);
	
		switch(result)
		{
			case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}
	
	private void Reset7(Tree sender)
	{
		if(!rst7) return;
		
		init7 = true;
		
		sender.ResetAgent((int)ActionType.StartAnimationAction, sender, "Attack", 0);
		
		rst7 = false;
	}

	
	private	bool	init8 = true;
	private	bool	rst8 = false;
	
	/// <summary>
	/// Leaf for the StartAnimation action with "Jump_Attack", reached through priority output 2.
	/// </summary>
	private	BehaveResult Tick8(Tree sender)
	{
		if(!rst8) rst8 = true;
		SetActiveComponent(8);

		BehaveResult result = sender.TickAgent((int)ActionType.StartAnimationAction, init8, sender, "Jump_Attack", 0);
	
		sender.LastTickedAction = (int)ActionType.StartAnimationAction;
		
		init8 = !(result == BehaveResult.Running);
	
		switch(result)
		{
			case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}
	
	private void Reset8(Tree sender)
	{
		if(!rst8) return;
		
		init8 = true;
		
		sender.ResetAgent((int)ActionType.StartAnimationAction, sender, "Jump_Attack", 0);
		
		rst8 = false;
	}

	
	private	bool	init9 = true;
	private	bool	rst9 = false;
	
	/// <summary>
	/// Leaf for the Attack action with no parameters; when it succeeds, Tick4 starts the wait in
	/// the same tick.
	/// </summary>
	private	BehaveResult Tick9(Tree sender)
	{
		if(!rst9) rst9 = true;
		
		SetActiveComponent(9);

		BehaveResult result = sender.TickAgent((int)ActionType.AttackAction, init9, sender, string.Empty, 0);
	
		sender.LastTickedAction = (int)ActionType.AttackAction;
		
		init9 = !(result == BehaveResult.Running);
	
		switch(result)
		{
			case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}
	
	private void Reset9(Tree sender)
	{
		if(!rst9) return;
		
		init9 = true;
		
		sender.ResetAgent((int)ActionType.AttackAction, sender, string.Empty, 0);
		
		rst9 = false;
	}

	
	private	bool	init10 = true;
	private	bool	rst10 = false;
	
	/// <summary>
	/// Leaf for the Wait action; 0.1 is passed as its float parameter. Its success completes the
	/// attack sequence and, through it, the root.
	/// </summary>
	private	BehaveResult Tick10(Tree sender)
	{
		if(!rst10) rst10 = true;
		
		SetActiveComponent(10);

		BehaveResult result = sender.TickAgent((int)ActionType.WaitAction, init10, sender, string.Empty, 0.1f);
	
		sender.LastTickedAction = (int)ActionType.WaitAction;
		
		init10 = !(result == BehaveResult.Running);
	
		switch(result)
		{
			case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}
	
	private void Reset10(Tree sender)
	{
		if(!rst10) return;
		
		init10 = true;
		
		sender.ResetAgent((int)ActionType.WaitAction, sender, string.Empty, 0.1f);
		
		rst10 = false;
	}

}
