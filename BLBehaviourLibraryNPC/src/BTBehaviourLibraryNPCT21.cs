/*
 * Runs a fixed behaviour tree for one NPC agent: a two-step sequence whose first step runs nested
 * tree ref2 while decorator 24 holds, and whose second step, gated by decorator 21, runs a further
 * two-step sequence of ref6 under decorator 17 and ref8 under decorator 20. Tick stores the agent
 * and data, walks the nodes through the numbered Tick methods, then clears them again. Each node
 * returns Success, Failure or Running and keeps its position in idx and init fields, so the next
 * Tick resumes where the last one stopped. Decorator calls go through the sender tree's TickAgent
 * and ResetAgent, which dispatch by numeric id to registered delegates or fall back to the agent
 * itself. Resets cascade down through the matching Reset methods, guarded by rst flags so only
 * nodes ticked since their last reset are reset.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT21 : Behave.Runtime.Tree
{
    /// <summary>
    /// Id of the node being evaluated, written by SetActiveComponent; stays -1 until the first
    /// tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Handler id of the TickAgent or ResetAgent call in progress, set back to -1 when that call
    /// returns.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Float and string parameters of the handler call in progress, readable by handlers through
    /// the Active...Parameter properties; TickAgent resets them to 0 and empty afterwards.
    /// </summary>
    private float activeFloatParameter;

    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Written only through the ActiveContext setter and put back to Unknown by Reset; nothing in
    /// this class reads it.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    /// <summary>
    /// Agent and data are held only while Tick or Reset runs, so that sender.ActiveAgent and
    /// sender.ActiveData resolve when this tree is itself the sender; outside those calls both are
    /// null.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Nested tree of the leaf node being evaluated, or null for decorator and sequence nodes; see
    /// SetActiveComponent.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// One nested tree per leaf node, created with this tree and reused across ticks; the numbers
    /// match the component ids in SetActiveComponent.
    /// </summary>
    private BTBehaviourLibraryNPCT27 ref2 = new BTBehaviourLibraryNPCT27();
    private BTBehaviourLibraryNPCT23 ref6 = new BTBehaviourLibraryNPCT23();
    private BTBehaviourLibraryNPCT25 ref8 = new BTBehaviourLibraryNPCT25();

    /// <summary>
    /// Last handler ids reported through the LastTicked setters; Reset puts both back to Unknown.
    /// </summary>
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>
    /// Time of the most recent Tick, taken from Resources.Time.
    /// </summary>
    private float lastTickTime = 0;
    private int lastTicked;
    
    /// <summary>
    /// tickActive is true only inside Tick; a Reset arriving then sets resetRequest instead of
    /// resetting, and Tick performs that reset once the tick has finished.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;

    /// <summary>
    /// init holds the flag from the latest TickAgent call. Each numbered initN belongs to the
    /// decorator node of the same number: true until that decorator has reported Running once, and
    /// set back to true when the node is reset.
    /// </summary>
    private bool init = false;
    private bool init1 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init7 = true;

    /// <summary>
    /// Each group of three holds the init, tick and reset delegates for one handler id, filled by
    /// SetInitForward, SetTickForward and SetResetForward or by ReflectForwards. While a delegate
    /// is null, TickAgent and ResetAgent fall back to the agent of the sender tree.
    /// </summary>
    private TickForward AIFStop;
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

    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;

    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;

    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;

    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;

    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;

    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;

    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;

    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;

    /// <summary>
    /// Core.Init must run before the tree is used; Init(agent) then binds the agent, and when
    /// reflectAgent is true the agent is searched for handlers by name so the delegate fields get
    /// filled.
    /// </summary>
    internal BTBehaviourLibraryNPCT21(IAgent agent, bool reflectAgent)
    {

        Core.Init();

        Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent);
		}

    }

    /// <summary>
    /// Same as the two-argument constructor with reflection switched on.
    /// </summary>
    internal BTBehaviourLibraryNPCT21(IAgent agent) :
        this(agent, true)
    {
    }

    /// <summary>
    /// Builds the tree without an agent or any registered handler, so every handler call falls back
    /// to the sender's agent until delegates are set.
    /// </summary>
    internal BTBehaviourLibraryNPCT21()
        : base()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }

    public override int ActiveContext
    {
        set
        {
            activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }

    /// <summary>
    /// Fixed value of 5, independent of agent or state.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 5;
        }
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
    /// Storing the enum and its int form keeps lastTicked pointing at whichever of action or
    /// decorator was reported last.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name
    {
        get { return "NPC/MWarriorAgressive"; }
    }

    public override string ToString()
    {
        return Name;
    }

	public override int ActiveComponent
	{
    	get{ return activeComponent; }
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
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged
	{
	    get { return true; }
	    set { }
	}

	/// <summary>
	/// Ids 2, 6 and 8 are the leaf nodes that run nested trees, so only they expose one through
	/// ActiveReferenceTree. Ids 0, 1, 3, 4, 5 and 7 are sequence or decorator nodes and clear it to
	/// null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
	    activeComponent = id;

		switch (id)
		{
	    	case 6: activeReferenceTree = ref6; break;
	    	case 8: activeReferenceTree = ref8; break;
	    	case 2: activeReferenceTree = ref2; break;
	    	default: activeReferenceTree = null; break;
		}
	}

    /// <summary>
    /// Evaluates the tree one step. Agent and data are stored first because the nodes read them
    /// back through sender, and they are cleared before returning. tickActive guards against a
    /// Reset that is called from inside the tick.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        BehaveResult result;
        tickActive = true;

        activeAgent = agent;
        activeData = data;

        lastTickTime = Resources.Time;

        result = Tick0(sender);

        activeData = null;
        activeAgent = null;

        tickActive = false;

        // A Reset requested by a handler during Tick0 is carried out here, after the tick, with
        // the same agent, sender and data.
        if (resetRequest)
        {

            Reset(agent, sender, data);

        }
        return result;
    }

    /// <summary>
    /// Resets the whole tree to its first child and restores all init flags. Called during a tick,
    /// it only records the request; Tick repeats the call once the tick is over.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {

        if (tickActive)
        {

            resetRequest = true;
            return;

        }

        // Clearing the request first keeps a reset that happens here from being replayed by a
        // later Tick.
        resetRequest = false;

        // Reset2, Reset6 and Reset8 pass sender.ActiveAgent to the nested trees, so the agent must
        // be set before Reset0 runs.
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
    /// Runs the handler bound to an id for one step. With init true, a Running result from the init
    /// delegate is returned at once; any other init result falls through and the tick delegate runs
    /// in the same call. Without a tick delegate, the sender's agent is ticked instead.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch (id)
        {
            case 11:
                // Example for id 11: with init true and an init delegate returning Success, the
                // code goes on to ATFStop and returns its result, or the agent's result if ATFStop
                // is null.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (ATFStop != null) {
                    result = ATFStop(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 10:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (ATFStartAnimation != null) {
                    result = ATFStartAnimation(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 12:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (ATFWait != null) {
                    result = ATFWait(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 13:
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (ATFWalkRandomDir != null) {
                    result = ATFWalkRandomDir(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 8:
                if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (ATFSeekTarget != null) {
                    result = ATFSeekTarget(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 2:
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (ATFAttack != null) {
                    result = ATFAttack(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 5:
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (ATFEvadeTarget != null) {
                    result = ATFEvadeTarget(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 15:
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (DTFDuration != null) {
                    result = DTFDuration(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 24:
                if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (DTFWhileTargetNotInRange != null) {
                    result = DTFWhileTargetNotInRange(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 21:
                if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (DTFWhileTargetInRange != null) {
                    result = DTFWhileTargetInRange(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 17:
                if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (DTFWhileHealth != null) {
                    result = DTFWhileHealth(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 20:
                if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                }
                else if (DTFWhileNotHealth != null) {
                    result = DTFWhileNotHealth(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;

            // Ids outside the twelve handled cases are logged and treated as Failure.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Clears the per-call state whatever the case returned, so handlers can read it only while
        // their own call runs.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        return result;
    }

    /// <summary>
    /// Calls the reset delegate for the id if one is registered and returns early. For an
    /// unregistered or unknown id, the sender's agent is reset instead.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case 11:
                if (ARFStop != null) {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if (ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 12:
                if (ARFWait != null) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 13:
                if (ARFWalkRandomDir != null) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 8:
                if (ARFSeekTarget != null) {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 2:
                if (ARFAttack != null) {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 5:
                if (ARFEvadeTarget != null) {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 15:
                if (DRFDuration != null) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 24:
                if (DRFWhileTargetNotInRange != null) {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 21:
                if (DRFWhileTargetInRange != null) {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 17:
                if (DRFWhileHealth != null) {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 20:
                if (DRFWhileNotHealth != null) {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached by every unknown id and by known ids with no reset delegate.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    
	/// <summary>
	/// Stores or clears the init delegate for a handler id; returns false for ids this tree does
	/// not use, leaving all fields unchanged. Passing null removes the delegate so the call falls
	/// back to the agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 11: AIFStop = init; break;
			case 10: AIFStartAnimation = init; break;
			case 12: AIFWait = init; break;
			case 13: AIFWalkRandomDir = init; break;
			case 8: AIFSeekTarget = init; break;
			case 2: AIFAttack = init; break;
			case 5: AIFEvadeTarget = init; break;
			case 15: DIFDuration = init; break;
			case 24: DIFWhileTargetNotInRange = init; break;
			case 21: DIFWhileTargetInRange = init; break;
			case 17: DIFWhileHealth = init; break;
			case 20: DIFWhileNotHealth = init; break;

			default:
			    return false;
		}

		return true;
	}

	/// <summary>
	/// Same id table as SetInitForward, for the delegate that TickAgent calls on every tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 11: ATFStop = tick; break;
			case 10: ATFStartAnimation = tick; break;
			case 12: ATFWait = tick; break;
			case 13: ATFWalkRandomDir = tick; break;
			case 8: ATFSeekTarget = tick; break;
			case 2: ATFAttack = tick; break;
			case 5: ATFEvadeTarget = tick; break;
			case 15: DTFDuration = tick; break;
			case 24: DTFWhileTargetNotInRange = tick; break;
			case 21: DTFWhileTargetInRange = tick; break;
			case 17: DTFWhileHealth = tick; break;
			case 20: DTFWhileNotHealth = tick; break;

			default:
			    return false;
		}

		return true;
	}

	/// <summary>
	/// Same id table again, for the delegate that ResetAgent calls.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 11: ARFStop = reset; break;
			case 10: ARFStartAnimation = reset; break;
			case 12: ARFWait = reset; break;
			case 13: ARFWalkRandomDir = reset; break;
			case 8: ARFSeekTarget = reset; break;
			case 2: ARFAttack = reset; break;
			case 5: ARFEvadeTarget = reset; break;
			case 15: DRFDuration = reset; break;
			case 24: DRFWhileTargetNotInRange = reset; break;
			case 21: DRFWhileTargetInRange = reset; break;
			case 17: DRFWhileHealth = reset; break;
			case 20: DRFWhileNotHealth = reset; break;

			default:
			   return false;
		}

		return true;
	}
  
    /// <summary>
    /// Pairs each of the twelve handler ids with a member name and passes them to the base overload
    /// that binds target's members; a null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
	    if (target != null)
	    {
	      ReflectForwards(target, 11, "StopAction");
	      ReflectForwards(target, 10, "StartAnimationAction");
	      ReflectForwards(target, 12, "WaitAction");
	      ReflectForwards(target, 13, "WalkRandomDirAction");
	      ReflectForwards(target, 8, "SeekTargetAction");
	      ReflectForwards(target, 2, "AttackAction");
	      ReflectForwards(target, 5, "EvadeTargetAction");
	      ReflectForwards(target, 15, "DurationDecorator");
	      ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
	      ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
	      ReflectForwards(target, 17, "WhileHealthDecorator");
	      ReflectForwards(target, 20, "WhileNotHealthDecorator");
	    }
    
    }
    
    /// <summary>
    /// Root sequence: runs Tick1 and then Tick3, one child per call, resuming at idx0. Example:
    /// idx0 is 0 and Tick1 succeeds, so idx0 becomes 1 and the root reports Running; on the next
    /// Tick, Tick3 succeeds, idx0 reaches 2, the sequence resets and reports Success.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        BehaveResult result;

        // Marks the root as needing a reset, so Reset0 has work to do after this tick.
        rst0 = true;
        SetActiveComponent(0);
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick3(sender);
                break;
            // idx0 can reach 2 only just before Reset0 sets it back to 0; this branch resets and
            // reports Success for any other value.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else
                {
                    return BehaveResult.Running;
                }
            // A failing child ends the sequence at once and restarts it from the first child next
            // time.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Puts the sequence back to its first child and resets both children; the rst0 check makes
    /// repeated calls cheap until the root is ticked again.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        rst0 = false;
    }

	/// <summary>
	/// Each idx field is the current child of a sequence node; each rst field is true once its node
	/// has been ticked and false after its reset, so Reset methods act only on nodes that have run.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = true;
	private bool rst1 = true;
	private bool rst2 = true;
	private bool rst3 = true;
	private int idx4 = 0;
	private bool rst4 = true;
	private bool rst5 = true;
	private bool rst6 = true;
	private bool rst7 = true;
	private bool rst8 = true;

    /// <summary>
    /// Decorator node 24 wrapping nested tree ref2, called with parameter 10. When the decorator
    /// succeeds, the child decides the outcome. When it fails, the child is skipped and the node
    /// reports Success, so the root sequence moves on. While it is Running, the child still ticks,
    /// but the node keeps reporting Running.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(24, init1, sender, string.Empty, 10);
        // Reported after the handler call, so the sender records 24 even if the decorator's
        // handler reported something else.
        sender.LastTickedDecorator = 24;
        switch(result)
        {
            case BehaveResult.Success:
                switch (Tick2(sender))
                {
                    case BehaveResult.Success:
                        Reset1(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset1(sender);
                        return BehaveResult.Failure;
                    default:
                        // Later ticks call the decorator with init false until this node is reset.
                        init1 = false;
                        return BehaveResult.Running;
                }
            // A failing decorator counts as success for the parent; with the root at idx0 0, this
            // moves it on to Tick3 on the next tick.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
            // While the decorator runs, a child that finishes is reset alone so it can start over,
            // and the decorator keeps its state.
            default:
                switch (Tick2(sender))
                {
                    case BehaveResult.Success:
                        Reset2(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }
                init1 = false;
                return BehaveResult.Running;

        }
    }
    
    /// <summary>
    /// Resets decorator 24 through the sender's ResetAgent and then the nested tree, restoring
    /// init1 so the next tick passes init true.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }

        init1 = true;
        sender.ResetAgent(24, sender, string.Empty, 10);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf node that ticks nested tree ref2 with the sender's agent and data and resets it once it
    /// finishes.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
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

    /// <summary>
    /// The reset is forwarded only if ref2 has been ticked since its last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }

    /// <summary>
    /// Decorator node 21 wrapping the inner sequence Tick4, with parameter 10; it follows the same
    /// rules as Tick1.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(21, init3, sender, string.Empty, 10);
        sender.LastTickedDecorator = 21;
        switch(result)
        {
            case BehaveResult.Success:
                switch (Tick4(sender))
                {
                    case BehaveResult.Success:
                        Reset3(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    default:
                        init3 = false;
                        return BehaveResult.Running;
                }
            // As in Tick1, a failing decorator skips the inner sequence and lets the root sequence
            // finish with Success.
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Success;
            default:
                switch (Tick4(sender))
                {
                    case BehaveResult.Success:
                        Reset4(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return BehaveResult.Running;

        }
    }
    
    /// <summary>
    /// Resets decorator 21 and the whole inner sequence beneath it.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }

        init3 = true;
        sender.ResetAgent(21, sender, string.Empty, 10);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Inner sequence: Tick5 and then Tick7, advancing one child per successful tick and resuming
    /// at idx4; a failure resets it and is passed up.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        switch (idx4)
        {
            case 0:
                switch(Tick5(sender))
                {
                    case BehaveResult.Success:
                        // After Tick5 succeeds, idx4 is 1, so this returns Running and the next
                        // call ticks Tick7.
                        idx4++;
                        if (idx4 >= 2)
                        {
                            Reset4(sender);
		                    return BehaveResult.Success;
                        }
                        else
                        {
                            return BehaveResult.Running;
                        }
                    case BehaveResult.Failure:
                        Reset4(sender);
                        return BehaveResult.Failure;
                    default:
                        return BehaveResult.Running;
                }
            case 1:
                switch(Tick7(sender))
                {
                    case BehaveResult.Success:
                        idx4++;
                        if (idx4 >= 2)
                        {
                            Reset4(sender);
		                    return BehaveResult.Success;
                        }
                        else
                        {
                            return BehaveResult.Running;
                        }
                    case BehaveResult.Failure:
                        Reset4(sender);
                        return BehaveResult.Failure;
                    default:
                        return BehaveResult.Running;
                }
            // Covers idx4 values other than 0 and 1 by resetting and reporting Success.
            default:
                Reset4(sender);
                return BehaveResult.Success;
        }
    }

    /// <summary>
    /// Returns the inner sequence to its first child and resets both of its decorator nodes.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }

        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }
    
    /// <summary>
    /// Decorator node 17 wrapping nested tree ref6, called with parameter 0.2; same rules as Tick1.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(17, init5, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 17;
        switch(result)
        {
            case BehaveResult.Success:
                switch (Tick6(sender))
                {
                    case BehaveResult.Success:
                        Reset5(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset5(sender);
                        return BehaveResult.Failure;
                    default:
                        init5 = false;
                        return BehaveResult.Running;
                }
            // Skipping here makes the inner sequence go on to Tick7 on the next tick.
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Success;
            default:
                switch (Tick6(sender))
                {
                    case BehaveResult.Success:
                        Reset6(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return BehaveResult.Running;

        }
    }
    
    /// <summary>
    /// Resets decorator 17 and then ref6, and restores init5.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }

        init5 = true;
        sender.ResetAgent(17, sender, string.Empty, 0.2f);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Leaf node that ticks nested tree ref6 and resets it once it finishes.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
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

    private void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }

    /// <summary>
    /// Decorator node 20 wrapping nested tree ref8, called with parameter 0.2; same rules as Tick1.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent(20, init7, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 20;
        switch(result)
        {
            case BehaveResult.Success:
                switch (Tick8(sender))
                {
                    case BehaveResult.Success:
                        Reset7(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset7(sender);
                        return BehaveResult.Failure;
                    default:
                        init7 = false;
                        return BehaveResult.Running;
                }
            // Counts as success, which completes the inner sequence.
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Success;
            default:
                switch (Tick8(sender))
                {
                    case BehaveResult.Success:
                        Reset8(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                init7 = false;
                return BehaveResult.Running;

        }
    }
    
    /// <summary>
    /// Resets decorator 20 and then ref8, and restores init7.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }

        init7 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.2f);
        Reset8(sender);
        rst7 = false;
    }

    /// <summary>
    /// Leaf node that ticks nested tree ref8 and resets it once it finishes.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset8(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running; 
        }
    }

    /// <summary>
    /// Forwards the reset to ref8 only if it has been ticked since its last reset.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (!rst8)
        {
            return;
        }
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }


}
