/*
 * Runs one fixed behaviour tree, named "NPC/FWarriorWander", for an agent. Each Tick goes into
 * Tick0, a priority choice between two sequences. One sequence is Stop, then the "idleSword"
 * animation, then Wait. The other picks one of two walk animations, walks in random directions
 * under a Duration decorator, then stops. The TickN and ResetN pairs form the node hierarchy, and
 * per-node rstN, initN and idxN fields carry progress from one Tick to the next. Leaf nodes call
 * back into sender.TickAgent and sender.ResetAgent. These dispatch by id to delegates registered
 * through the Set*Forward methods or ReflectForwards, and otherwise fall back to the agent's own
 * Tick and Reset.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryNPCT6 : Tree
{

    #region Fields

    /// <summary>
    /// The active* fields hold the agent, data and parameters of the call in progress, so the
    /// read-only properties below can expose them to forwards and agents. Tick, Reset, TickAgent
    /// and ResetAgent set them before running nodes and put them back to defaults afterwards.
    /// </summary>
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Written only by SetActiveComponent, which always sets it to null, so ActiveReferenceTree is
    /// null throughout.
    /// </summary>
    private Tree activeReferenceTree;

    // Non serialized
    private float lastTickTime;
    /// <summary>
    /// Set by both the LastTickedAction and LastTickedDecorator setters, so it holds the int of
    /// whichever was assigned most recently.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// tickActive is true only inside Tick. A Reset called during that window sets resetRequest
    /// instead of running, and Tick performs the reset after Tick0 returns.
    /// </summary>
    private bool tickActive, resetRequest;
    /// <summary>
    /// Copy of the init argument of the TickAgent call in progress.
    /// </summary>
    private bool init;
    
    // Forwards
    private TickForward AIFStop;
	/// <summary>
	/// Each node id that TickAgent handles gets an init delegate, a tick delegate and a reset
	/// delegate. A null delegate makes TickAgent or ResetAgent fall back to the agent's own Tick or
	/// Reset.
	/// </summary>
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;

	// Documented nodes
	private int idx0;
	/// <summary>
	/// rstN becomes true whenever node N ticks, and ResetN clears it. Because of this, ResetN
	/// returns at once for a node that has not ticked since its last reset, so resets on untouched
	/// subtrees cost nothing and can be repeated.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Position in the three-child sequence Tick1, from 0 to 2. Reaching 3 means the sequence
	/// finished.
	/// </summary>
	private int idx1;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	/// <summary>
	/// Position in the three-child sequence Tick5, used the same way as idx1.
	/// </summary>
	private int idx5;
	private bool rst5;
	/// <summary>
	/// Holds the component id of the chosen child, 7 or 8, not a position, because Tick6 switches
	/// on those ids directly.
	/// </summary>
	private int idx6;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;

    // Non documented fields
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// A true initN means the next tick of node N starts fresh. Selectors then ask the agent to
	/// choose again, and leaves pass init = true to TickAgent.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;

    #endregion

    #region Constructors

    /// <summary>
    /// Runs Core.Init, then the base Init with the agent, then optionally binds forwards from the
    /// agent object itself.
    /// </summary>
    internal BTBehaviourLibraryNPCT6(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        
        if (resetRequest)
        {
            Reset(null, null, null);
        }

        Init(agent);

        // With reflectAgent false no forwards are bound. Every node then goes to the agent's Tick
        // and Reset until the Set*Forward methods register delegates.
        if (reflectAgent)
        {ReflectForwards(agent);
        }
    }

	internal BTBehaviourLibraryNPCT6(IAgent agent) : this(agent, true)
    {
    }

	/// <summary>
	/// Skips Init and ReflectForwards entirely, so the caller has to bind an agent and forwards
	/// before ticking.
	/// </summary>
	internal BTBehaviourLibraryNPCT6()
	{
		Core.Init();
	}

    #endregion
    
    #region Properties

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }

    public override int ActiveContext { set { activeContext = (BLBehaviourLibraryNPC.ContextType) value; } }
    
    public override float Frequency { get { return ((float) 3); } }
    
    public override string ActiveStringParameter { get { return activeStringParameter; } }

    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

	/// <summary>
	/// Leaf nodes assign this after every TickAgent call, which updates lastTicked as well.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}

	/// <summary>
	/// Only Tick9, the Duration decorator, assigns this.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}

	public override string Name { get { return "NPC/FWarriorWander"; } }

	public override string ToString()
	{
		return Name;
	}

	#endregion

	#region Plugin Interface    

    public override int ActiveComponent { get { return activeComponent; } }

    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }    

    public override byte[] AssetData { get { return null; } }

    // Always plugged
    public override bool Plugged { get { return true; } set {} }


    #endregion

    #region Non Serialized Fields

    /// <summary>
    /// Records which node is currently executing, so ActiveComponent reports it during the agent or
    /// forward call. No node here refers to another tree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        int refId = id;

		// Not a TREE
        activeReferenceTree = null;
    }

    #endregion

    #region Public Methods

	/// <summary>
	/// Publishes agent and data for the duration of Tick0, then clears them. Clearing happens
	/// before any deferred reset, which receives the same agent and data explicitly.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
        tickActive = true;
		activeAgent = agent;
		activeData = data;


        // Records the time of this Tick from Resources.Time.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;

        if (resetRequest)
		{ // Someone tryied to reset the tree during his own tick, so we execute it at the and of the tick
			Reset(agent, sender, data);
		}
        return result;
    }

	/// <summary>
	/// Outside a Tick, resets every node that has ticked since its last reset, through Reset0. It
	/// then forgets the last ticked action, the last ticked decorator and the context.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
        if (tickActive)
		{ // Tree cannot reset during its own tick, postponed at the end
			resetRequest = true;
			return;
		}
        
        resetRequest = false; // In case we were already in the request queue, cancel it since reset executed immediately
        activeAgent = agent;
		activeData = data;
		// Reset0 cascades down the tree. Each ResetN returns immediately unless its node has
		// ticked, and leaves call sender.ResetAgent so forwards or the agent can undo their own
		// state.
		Reset0(sender);
		activeData = null;
		activeAgent = null;


        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    #endregion

    #region Non Public API

    #region Agent Interface
    
    /// <summary>
    /// Called by leaf and decorator nodes through sender, with the node's id, init flag and
    /// parameters. The parameters are exposed via the Active* properties while the call runs.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
		activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        BehaveResult result = BehaveResult.Failure;
		int refId = id;
		switch (refId)
		{
			case 11: //stop
            // A registered init delegate can only veto with Failure. If it returns Success or
            // Running, the tick delegate or the agent's Tick still runs in the same call. The same
            // pattern repeats for every case below.
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStop != null) result = ATFStop(sender);
                else result = sender.ActiveAgent.Tick(sender);
			break;

			case 10: //startAnimation
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
                else result = sender.ActiveAgent.Tick(sender);
			break;

			case 12: //wait
            if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFWait != null) result = ATFWait(sender);
                else result = sender.ActiveAgent.Tick(sender);
			break;

			case 13: //walkRandomDir
            if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
                else result = sender.ActiveAgent.Tick(sender);
			break;

			case 15: //duration
            if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (DTFDuration != null) result = DTFDuration(sender);
                else result = sender.ActiveAgent.Tick(sender);
			break;

            // Ids not handled here fail the node and log the id. Leaves treat that Failure like
            // any other, resetting and propagating it.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
            break;

        }

        // Restores the defaults so parameters from this call do not leak into reads made outside a
        // TickAgent call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

	/// <summary>
	/// Uses the reset delegate for the id when one is registered and returns at once. Otherwise it
	/// falls back to the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int refId = id;
		switch (refId)
		{
			case 11: //stop
            if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
			break;

			case 10: //startAnimation
            if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
			break;

			case 12: //wait
            if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
			break;

			case 13: //walkRandomDir
            if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
			break;

			case 15: //duration
            if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
			break;
        }

        // Reached for ids without a reset delegate, including ids this switch does not list, since
        // the switch has no default that stops them.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

	/// <summary>
	/// Stores the delegate for a known id and returns true. An unknown id returns false and changes
	/// nothing, and passing null clears the slot so that node falls back to the agent again.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
    {
		int refId = id;
		switch (refId)
		{
			case 11: //stop
            AIFStop = init;

            break;

			case 10: //startAnimation
            AIFStartAnimation = init;

            break;

			case 12: //wait
            AIFWait = init;

            break;

			case 13: //walkRandomDir
            AIFWalkRandomDir = init;

            break;

			case 15: //duration
            DIFDuration = init;

            break;

			default:
				return false;
		}

        return true;
    }

	/// <summary>
	/// Same id handling as SetInitForward, for the delegate TickAgent uses on every tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		int refId = id;
		switch (refId)
		{
			case 11: //stop
            ATFStop = tick;

            break;

			case 10: //startAnimation
            ATFStartAnimation = tick;

            break;

			case 12: //wait
            ATFWait = tick;

            break;

			case 13: //walkRandomDir
            ATFWalkRandomDir = tick;

            break;

			case 15: //duration
            DTFDuration = tick;

            break;

			default:
				return false;
		}

        return true;
    }

	/// <summary>
	/// Same id handling as SetInitForward, for the delegate ResetAgent uses.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
    {
		int refId = id;
		switch (refId)
		{
			case 11: //stop
            ARFStop = reset;

            break;

			case 10: //startAnimation
            ARFStartAnimation = reset;

            break;

			case 12: //wait
            ARFWait = reset;

            break;

			case 13: //walkRandomDir
            ARFWalkRandomDir = reset;

            break;

			case 15: //duration
            DRFDuration = reset;

            break;

			default:
				return false;
		}

        return true;
    }
    
	/// <summary>
	/// Asks the base class to bind each node id to the method name listed beside it on target. A
	/// null target leaves every forward unchanged.
	/// </summary>
	public override void ReflectForwards(object target)
    {
        if (target == null) return;

		ReflectForwards(target, 11, "StopAction");
		ReflectForwards(target, 10, "StartAnimationAction");
		ReflectForwards(target, 12, "WaitAction");
		ReflectForwards(target, 13, "WalkRandomDirAction");
		ReflectForwards(target, 15, "DurationDecorator");

    }
    #endregion

    #endregion
    #region Tick Methods

    /// <summary>
    /// Root priority node. On a fresh start it asks the agent to pick a branch, then keeps ticking
    /// that branch without asking again while it returns Running.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
		rst0 = true;
    	SetActiveComponent(0);
        if (init0)
        {

			// The int array is passed unchanged to the agent's SelectTopPriority.
			BLBehaviourLibraryNPC.PriorityType selection = (BLBehaviourLibraryNPC.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, new int[] {
            0, 1, 0, 2
			});
			
			switch(selection)
			{
				// Returns Failure without resetting, so init0 stays true and the next Tick asks
				// the agent again.
				case BLBehaviourLibraryNPC.PriorityType.Unknown:
				return BehaveResult.Failure;
				
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
				{
					idx0 = 1;
				}
				break;
				
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
				{
					idx0 = 5;
				}
				break;
			
				default:
				return BehaveResult.Failure;
			}
		
        }

		// If idx0 matches neither child, result stays Failure and the node resets.
		BehaveResult result = BehaveResult.Failure;
		switch(idx0)
		{
			case 1:
			result = Tick1(sender);
			break;
			
			case 5:
			result = Tick5(sender);
			break;
			
		}

        switch (result)
        {
            case BehaveResult.Success:
			Reset0(sender);
            return BehaveResult.Success;

            case BehaveResult.Failure:
			Reset0(sender);
            return BehaveResult.Failure;

            // init0 false makes the next Tick skip selection and go straight back to the branch in
            // idx0.
            case BehaveResult.Running:
			init0 = false;
            return BehaveResult.Running;

            default:
            return BehaveResult.Failure;
        }
    }

	/// <summary>
	/// Clears the branch choice and resets both branches. Only the branch that actually ticked does
	/// any work, because of the rst guards.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence of Stop, StartAnimation "idleSword" and Wait, advanced by one child per success.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch(idx1)
		{
			case 0:
			result = Tick2(sender);
			break;
			
			case 1:
			result = Tick3(sender);
			break;
			
			case 2:
			result = Tick4(sender);
			break;
			
			// Only reached if idx1 is already past the last child. The sequence is then treated as
			// finished.
			default:
			Reset1(sender);
			return BehaveResult.Success;
			
		}
		
		switch(result)
		{
			case BehaveResult.Success: 
			idx1++;
			if (idx1 >= 3)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
				
			// Only the step from child 1 to child 2 runs in the same Tick. For example, Stop
			// succeeds, idx1 becomes 1, and Running is returned. On a later Tick the animation
			// succeeds, idx1 becomes 2, idx1 - 1 is 1, and Tick1 recurses to start Wait
			// immediately.
			if (idx1 - 1 == 1)
			{
				return Tick1(sender);
			}
			return BehaveResult.Running;
				
			case BehaveResult.Failure: 
			Reset1(sender);
			return BehaveResult.Failure;
			
			// Running from the child leaves idx1 unchanged, so the same child is ticked again next
			// time.
			default:
			return BehaveResult.Running;
		}

	}

	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst1 = false;
	}

	/// <summary>
	/// Leaf: runs the Stop action through sender.TickAgent, records it as the last ticked action,
	/// and resets itself when the action finishes either way.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(((int) BLBehaviourLibraryNPC.ActionType.Stop), init2, sender, string.Empty, 0);
		sender.LastTickedAction = ((int) BLBehaviourLibraryNPC.ActionType.Stop);
		// The flag stays false only while the action reports Running. The next call after a
		// Success or Failure is therefore an init call.
		init2 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;

	}

	/// <summary>
	/// Restores init2 and lets the forward or agent undo the Stop action, passing the same
	/// parameters it was ticked with.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(((int) BLBehaviourLibraryNPC.ActionType.Stop), sender, string.Empty, 0);
		rst2 = false;
	}

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Same leaf pattern as Tick2, with the string parameter "idleSword".
		BehaveResult result = sender.TickAgent(((int) BLBehaviourLibraryNPC.ActionType.StartAnimation), init3, sender, "idleSword", 0);
		sender.LastTickedAction = ((int) BLBehaviourLibraryNPC.ActionType.StartAnimation);
		init3 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;

	}

	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(((int) BLBehaviourLibraryNPC.ActionType.StartAnimation), sender, "idleSword", 0);
		rst3 = false;
	}

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Same leaf pattern, ticking Wait with float parameter 1.
		BehaveResult result = sender.TickAgent(((int) BLBehaviourLibraryNPC.ActionType.Wait), init4, sender, string.Empty, 1);
		sender.LastTickedAction = ((int) BLBehaviourLibraryNPC.ActionType.Wait);
		init4 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;

	}

	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(((int) BLBehaviourLibraryNPC.ActionType.Wait), sender, string.Empty, 1);
		rst4 = false;
	}

	/// <summary>
	/// Second branch: a walk-animation selector, the Duration-decorated walk, then Stop. With no
	/// same-tick chaining, each child success ends the Tick, so the branch spans at least three
	/// Ticks.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch(idx5)
		{
			case 0:
			result = Tick6(sender);
			break;
			
			case 1:
			result = Tick9(sender);
			break;
			
			case 2:
			result = Tick11(sender);
			break;
			
			default:
			Reset5(sender);
			return BehaveResult.Success;
			
		}
		
		switch(result)
		{
			case BehaveResult.Success: 
			idx5++;
			if (idx5 >= 3)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
				
			return BehaveResult.Running;
				
			case BehaveResult.Failure: 
			Reset5(sender);
			return BehaveResult.Failure;
			
			default:
			return BehaveResult.Running;
		}

	}

	/// <summary>
	/// Resets position and all three children. The rst guards skip children that never ran.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		idx5 = 0;
		Reset6(sender);
		Reset9(sender);
		Reset11(sender);
		rst5 = false;
	}

	/// <summary>
	/// Nested priority node: chooses between the two walk animations once per fresh start. It
	/// follows the same selection and Running rules as Tick0.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
    	SetActiveComponent(6);
        if (init6)
        {

			BLBehaviourLibraryNPC.PriorityType selection = (BLBehaviourLibraryNPC.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, new int[] {
            0, 1, 3, 4
			});
			
			switch(selection)
			{
				case BLBehaviourLibraryNPC.PriorityType.Unknown:
				return BehaveResult.Failure;
				
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
				{
					idx6 = 7;
				}
				break;
				
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
				{
					idx6 = 8;
				}
				break;
			
				default:
				return BehaveResult.Failure;
			}
		
        }

		BehaveResult result = BehaveResult.Failure;
		switch(idx6)
		{
			case 7:
			result = Tick7(sender);
			break;
			
			case 8:
			result = Tick8(sender);
			break;
			
		}

        switch (result)
        {
            case BehaveResult.Success:
			Reset6(sender);
            return BehaveResult.Success;

            case BehaveResult.Failure:
			Reset6(sender);
            return BehaveResult.Failure;

            case BehaveResult.Running:
			init6 = false;
            return BehaveResult.Running;

            default:
            return BehaveResult.Failure;
        }
    }

	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}

	/// <summary>
	/// Leaf for StartAnimation with "walkSword", chosen by Tick6 on PriorityOutput1.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(((int) BLBehaviourLibraryNPC.ActionType.StartAnimation), init7, sender, "walkSword", 0);
		sender.LastTickedAction = ((int) BLBehaviourLibraryNPC.ActionType.StartAnimation);
		init7 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;

	}

	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(((int) BLBehaviourLibraryNPC.ActionType.StartAnimation), sender, "walkSword", 0);
		rst7 = false;
	}

	/// <summary>
	/// Leaf for StartAnimation with "walkSexySword", chosen by Tick6 on PriorityOutput2.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(((int) BLBehaviourLibraryNPC.ActionType.StartAnimation), init8, sender, "walkSexySword", 0);
		sender.LastTickedAction = ((int) BLBehaviourLibraryNPC.ActionType.StartAnimation);
		init8 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;

	}

	private void Reset8(Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent(((int) BLBehaviourLibraryNPC.ActionType.StartAnimation), sender, "walkSexySword", 0);
		rst8 = false;
	}

	/// <summary>
	/// Duration decorator with float parameter 1.5 around the WalkRandomDir leaf. The decorator is
	/// ticked first, and its result decides how the child runs.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(((int) BLBehaviourLibraryNPC.DecoratorType.Duration), init9, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = ((int) BLBehaviourLibraryNPC.DecoratorType.Duration);
		switch(result)
		{
			case BehaveResult.Success:
			// The decorator reported Success, so the child's finishing result becomes the
			// decorator's result. A Running child keeps it Running.
			switch(Tick10(sender))
			{
			
				case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;
				
				case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
				
				default:
				init9 = false;
				return BehaveResult.Running;
				
			}
			
			// A decorator Failure resets decorator and child but is reported upward as Success,
			// letting the sequence move on to Stop.
			case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Success;
			
			// While the decorator runs, a child that finishes is only reset, so it starts again on
			// the next Tick. The decorator itself stays Running.
			default:
			switch(Tick10(sender))
			{
			
				case BehaveResult.Success:
				// Tick10 has already reset itself, so this call finds rst10 false and does
				// nothing.
				Reset10(sender);
				break;
				
				case BehaveResult.Failure:
				Reset10(sender);
				break;
				
			}
			init9 = false;
			return BehaveResult.Running;
			
		}
	}

	/// <summary>
	/// Resets the decorator through ResetAgent with its own id and parameters, then resets the
	/// walking child.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(((int) BLBehaviourLibraryNPC.DecoratorType.Duration), sender, string.Empty, 1.5f);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// Leaf for WalkRandomDir with float parameter 0.33. Under Tick9 it may be restarted many times
	/// within one decorator run.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(((int) BLBehaviourLibraryNPC.ActionType.WalkRandomDir), init10, sender, string.Empty, 0.33f);
		sender.LastTickedAction = ((int) BLBehaviourLibraryNPC.ActionType.WalkRandomDir);
		init10 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;

	}

	private void Reset10(Tree sender)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(((int) BLBehaviourLibraryNPC.ActionType.WalkRandomDir), sender, string.Empty, 0.33f);
		rst10 = false;
	}

	/// <summary>
	/// Final Stop of the walking branch. Its success completes Tick5, and so Tick0.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent(((int) BLBehaviourLibraryNPC.ActionType.Stop), init11, sender, string.Empty, 0);
		sender.LastTickedAction = ((int) BLBehaviourLibraryNPC.ActionType.Stop);
		init11 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;

	}

	private void Reset11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(((int) BLBehaviourLibraryNPC.ActionType.Stop), sender, string.Empty, 0);
		rst11 = false;
	}

	#endregion
}
