/*
 * Runs a fixed behaviour tree with a declared frequency of 10. The tree is a sequence that first
 * ticks a Stop action, then a nested three-step sequence: a StartAnimation action chosen by
 * priority, an Attack action, and an IfRandom decorator guarding a referenced
 * BTBehaviourLibraryPetsT7 tree. Tick stores the agent and data and walks the TickN node methods
 * from Tick0 down. Each leaf calls back into sender.TickAgent with a numeric id, which hands the
 * node to a registered forward delegate or to the agent. The ResetN methods unwind the same shape,
 * and a Reset requested while a tick is in progress waits until that tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT2 : Tree
{
    //--[ Parameters ]------------------------------------

    private float activeFloatParameter = 0;
    private IAgent activeAgent = null;
    private object activeData = null;
    /// <summary>
    /// Points at ref12 only while node 12 is the active component; SetActiveComponent sets it back
    /// to null for every other node.
    /// </summary>
    private Tree activeReferenceTree = null;

    //--[ Internals ]-------------------------------------

    private float lastTickTime = 0;
    /// <summary>
    /// Both LastTickedAction and LastTickedDecorator write this field, so it holds the int value of
    /// whichever setter ran last.
    /// </summary>
    private int lastTicked = 0;
    /// <summary>
    /// True only while Tick runs. Reset checks it and records resetRequest instead of unwinding
    /// nodes that are still on the call stack.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Tick consumes this flag on exit by calling Reset with the same agent, sender and data.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Copy of the init flag from the most recent TickAgent call on this tree.
    /// </summary>
    private bool init = false;

    //--[ Forward Delegates ]-----------------------------

    private TickForward AIFStop = null;
    /// <summary>
    /// Each node id has three slots. The init slot is tried first in TickAgent, only when init is
    /// true, and counts only on Success. The tick slot otherwise drives the node. The reset slot
    /// replaces the agent's Reset in ResetAgent. A null slot falls through to sender.ActiveAgent.
    /// </summary>
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFEvadeTarget = null;
    private TickForward ATFEvadeTarget = null;
    private ResetForward ARFEvadeTarget = null;
    private TickForward AIFAttack = null;
    private TickForward ATFAttack = null;
    private ResetForward ARFAttack = null;
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;
    private TickForward DIFIfRandom = null;
    private TickForward DTFIfRandom = null;
    private ResetForward DRFIfRandom = null;

    //--[ Components ]------------------------------------

    private int activeComponent = -1;
    /// <summary>
    /// -1 outside TickAgent and ResetAgent; inside them it holds the node id being dispatched.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Written through the ActiveContext setter and set back to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    //--[ Tree State ]------------------------------------

    private int idx0 = 0;
    /// <summary>
    /// TickN sets the node's rstN flag on entry and ResetN clears it. ResetN returns at once when
    /// the flag is false, so resetting a whole subtree reaches ResetAgent only for leaves ticked
    /// since their last reset.
    /// </summary>
    private bool rst0 = false;
    /// <summary>
    /// Each initN starts true and is passed to TickAgent as the init flag. It turns false once the
    /// node returns Running, so an action is initialised only on the first tick of each run.
    /// </summary>
    private bool init1 = true;
    private bool rst1 = false;
    private bool rst2 = false;
    /// <summary>
    /// idx0 and idx3 hold the current child position of the two sequences. idx4 holds the child id
    /// (5 to 9) picked by the priority selector, and is 0 after a reset.
    /// </summary>
    private int idx3 = 0;
    private bool rst3 = false;
    private bool init4 = true;
    private int idx4 = 0;
    private bool rst4 = false;
    private bool init5 = true;
    private bool rst5 = false;
    private bool init6 = true;
    private bool rst6 = false;
    private bool init7 = true;
    private bool rst7 = false;
    private bool init8 = true;
    private bool rst8 = false;
    private bool init9 = true;
    private bool rst9 = false;
    private bool init10 = true;
    private bool rst10 = false;
    private bool init11 = true;
    private bool rst11 = false;
    /// <summary>
    /// One referenced-tree instance per BTBehaviourLibraryPetsT2; Tick12 supplies it with the
    /// sender's agent and data on every call.
    /// </summary>
    private BTBehaviourLibraryPetsT7 ref12 = new BTBehaviourLibraryPetsT7();
    private bool rst12 = false;

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true.
    /// </summary>
    internal BTBehaviourLibraryPetsT2(IAgent agent):this(agent,true)
    {
    }

    /// <summary>
    /// Core.Init runs before Init(agent). When reflectAgent is true, the agent is then passed to
    /// ReflectForwards with the six id and name pairs listed there.
    /// </summary>
    internal BTBehaviourLibraryPetsT2(IAgent agent, bool reflectAgent)
    {		
        Core.Init();
        if(resetRequest) {}
        Init(agent);		
        if(reflectAgent) {ReflectForwards(agent);}
    }

    /// <summary>
    /// Builds the tree without Init or ReflectForwards, so every forward slot stays null until set
    /// through SetInitForward, SetTickForward or SetResetForward.
    /// </summary>
    internal BTBehaviourLibraryPetsT2()
    {
        Core.Init();
    }

    //--[ Library ]---------------------------------------

    public override System.Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryPets.ActionType); }
    }

    public override int ActiveContext
    {
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }

    public override float Frequency
    {
        // Constant; the existing note in Tick3 about one tree period relies on this value.
        get { return 10.0f; }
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

    public override int LastTickedAction
    {
        // Both this setter and LastTickedDecorator overwrite lastTicked. After Tick11 runs,
        // lastTicked therefore holds the decorator value rather than the last action.
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name
    {
        get { return @"ALIENDOG/Attack"; }
    }

    /// <summary>
    /// Returns Name, so printing the tree shows its name string.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    //--[ Tree ]------------------------------------------

    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    public override byte[] AssetData
    {
        get { return null; }
    }

    public override bool Plugged
    {
        // Always reports plugged; the setter discards its value.
        get { return true; }
        set {}
    }

    /// <summary>
    /// Every TickN calls this on entry with its node number, so ActiveComponent names the deepest
    /// node reached so far in the current tick. Node 12 is the only one that also exposes a
    /// reference tree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch(id)
        {
            case 12: activeReferenceTree = ref12; break;
            default: activeReferenceTree = null; break;
        }
    }

    /// <summary>
    /// agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs. Both
    /// are cleared before returning, so reading them outside a tick gives null.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Resources.Time is sampled once per tick, before any node runs.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData  = null;
        activeAgent = null;
        tickActive = false;
        // Deferred reset: a Reset call made from inside Tick0 only set resetRequest. The reset is
        // carried out here, once the node state has settled.
        if(resetRequest) {Reset(agent, sender, data);}
        return result;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Resetting mid-tick would clear idx and rst flags of nodes still running on the stack, so
        // the request is only recorded here.
        if(tickActive) {resetRequest = true; return;}
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // After Reset0, the last ticked action, the decorator and the context all return to
        // Unknown; lastTicked keeps its value.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatch for leaf nodes. For a known id, the init forward is tried when init is true, and
    /// only its Success becomes the result. Any other init result falls through to the tick
    /// forward, and with no tick forward the sender's agent ticks itself. Example: id 1, init true,
    /// init forward returns Running and a tick forward is set, so the result is the tick forward's.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Failure;
        activeID = id;        
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
            case 20:
                if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Success) {result = BehaveResult.Success;}
                else if(ATFStartAnimation != null) {result = ATFStartAnimation(sender);}
                else {result = sender.ActiveAgent.Tick(sender);}
                break;
            case 22:
                if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Success) {result = BehaveResult.Success;}
                else if(ATFStop != null) {result = ATFStop(sender);}
                else {result = sender.ActiveAgent.Tick(sender);}
                break;
            case 9:
                if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Success) {result = BehaveResult.Success;}
                else if(ATFEvadeTarget != null) {result = ATFEvadeTarget(sender);}
                else {result = sender.ActiveAgent.Tick(sender);}
                break;
            case 1:
                if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Success) {result = BehaveResult.Success;}
                else if(ATFAttack != null) {result = ATFAttack(sender);}
                else {result = sender.ActiveAgent.Tick(sender);}
                break;
            case 28:
                if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Success) {result = BehaveResult.Success;}
                else if(DTFDuration != null) {result = DTFDuration(sender);}
                else {result = sender.ActiveAgent.Tick(sender);}
                break;
            case 33:
                if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Success) {result = BehaveResult.Success;}
                else if(DTFIfRandom != null) {result = DTFIfRandom(sender);}
                else {result = sender.ActiveAgent.Tick(sender);}
                break;
            // An unknown id is logged and reported as Success, so the calling leaf resets and
            // reports Success.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Success;
                break;
        }
        // The parameters are cleared after the forward returns, so they can be read only while it
        // runs.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// A registered reset forward handles the reset on its own and returns early. Otherwise, and
    /// for ids not in the switch, sender.ActiveAgent.Reset runs.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
            case 20:
                if(ARFStartAnimation != null) {ARFStartAnimation(sender); activeID = -1; return;}
                break;
            case 22:
                if(ARFStop != null) {ARFStop(sender); activeID = -1; return;}
                break;
            case 9:
                if(ARFEvadeTarget != null) {ARFEvadeTarget(sender); activeID = -1; return;}
                break;
            case 1:
                if(ARFAttack != null) {ARFAttack(sender); activeID = -1; return;}
                break;
            case 28:
                if(DRFDuration != null) {DRFDuration(sender); activeID = -1; return;}
                break;
            case 33:
                if(DRFIfRandom != null) {DRFIfRandom(sender); activeID = -1; return;}
                break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    //--[ Forwards ]--------------------------------------

    public override bool SetInitForward(int id, TickForward init)
    {
        // Returns false for an id this tree has no slot for, leaving every slot unchanged. Passing
        // null clears a slot, after which TickAgent falls back to the agent.
        switch(id)
        {
            case 20: AIFStartAnimation = init; break;
            case 22: AIFStop = init; break;
            case 9: AIFEvadeTarget = init; break;
            case 1: AIFAttack = init; break;
            case 28: DIFDuration = init; break;
            case 33: DIFIfRandom = init; break;
            default: return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        // Uses the same id table as SetInitForward. The tick forward runs whenever the init
        // forward is absent, init is false, or the init forward did not return Success.
        switch(id)
        {
            case 20: ATFStartAnimation = tick; break;
            case 22: ATFStop = tick; break;
            case 9: ATFEvadeTarget = tick; break;
            case 1: ATFAttack = tick; break;
            case 28: DTFDuration = tick; break;
            case 33: DTFIfRandom = tick; break;
            default: return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        // A reset forward set here replaces, rather than precedes, the agent's own Reset in
        // ResetAgent.
        switch(id)
        {
            case 20: ARFStartAnimation = reset; break;
            case 22: ARFStop = reset; break;
            case 9: ARFEvadeTarget = reset; break;
            case 1: ARFAttack = reset; break;
            case 28: DRFDuration = reset; break;
            case 33: DRFIfRandom = reset; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Pairs each id with the name used for lookup on target; a null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target == null) {return;}
        base.ReflectForwards(target, 22, "StopAction");
        base.ReflectForwards(target, 20, "StartAnimationAction");
        base.ReflectForwards(target, 9, "EvadeTargetAction");
        base.ReflectForwards(target, 1, "AttackAction");
        base.ReflectForwards(target, 28, "DurationDecorator");
        base.ReflectForwards(target, 33, "IfRandomDecorator");
    }

    //--[ Tree Code ]-------------------------------------

    private BehaveResult Tick0(Tree sender)
    {
        // Root sequence with two children: Tick1 (the Stop action) and Tick2. idx0 persists
        // between ticks, so a Running child is resumed at the same position on the next tick.
        if(!rst0) {rst0 = true;}
        SetActiveComponent(0);
        switch(idx0)
        {
            case 0:
                switch(Tick1(sender))
                {
                    // A failing child fails the whole sequence, and Reset0 rewinds idx0 to 0 and
                    // resets both children.
                    case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                    // The outer sequence runs Stop first and goes on to the attack branch once
                    // Stop succeeds. With two children, an index of 2 or more means both have
                    // succeeded.
                    case BehaveResult.Success: idx0++;
                        if(idx0 >= 2) {Reset0(sender); return BehaveResult.Success;}
                        else {return Tick0(sender);}
                    // Running leaves idx0 and the child's state in place.
                    default: return BehaveResult.Running;
                }
            case 1:
                switch(Tick2(sender))
                {
                    case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                    case BehaveResult.Success: idx0++;
                        if(idx0 >= 2) {Reset0(sender); return BehaveResult.Success;}
                        else {return Tick0(sender);}
                    default: return BehaveResult.Running;
                }
            // Reached only if idx0 is outside 0 and 1; the node resets and reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
    }

    private void Reset0(Tree sender)
    {
        // Does nothing unless node 0 was entered since its last reset. Otherwise it rewinds idx0
        // and resets both children, each of which again returns at once if it was not entered.
        if(!rst0) {return;}
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    private BehaveResult Tick1(Tree sender)
    {
        // Leaf for the Stop action, with an empty string and 0. It dispatches through
        // sender.TickAgent, so the dispatch table of whichever tree is the sender decides the
        // outcome.
        if(!rst1) {rst1 = true;}
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StopAction, init1, sender, string.Empty, 0f);
        // Recorded after the call, so LastTickedAction names this leaf even when a forward handled
        // the tick.
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StopAction;
        // init1 stays false only while the action is Running; Success or Failure sets it true, and
        // Reset1 sets it true again.
        init1 = result == BehaveResult.Running ? false : true;
        switch(result)
        {
            case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
            case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
            default: return BehaveResult.Running;
        }
    }

    private void Reset1(Tree sender)
    {
        if(!rst1) {return;}
        init1 = true;
        // ResetAgent gets the same id and parameters as TickAgent, so a reset forward sees the
        // same context as the tick did.
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StopAction, sender, string.Empty, 0f);
        rst1 = false;
    }

    private BehaveResult Tick2(Tree sender)
    {
        // Pass-through node: it marks itself entered and sets the active component, then hands the
        // tick to Tick3.
        if(!rst2) {rst2 = true;}
        SetActiveComponent(2);
        return Tick3(sender);
    }

    private void Reset2(Tree sender)
    {
        if(!rst2) {return;}
        Reset3(sender);
        rst2 = false;
    }

    private BehaveResult Tick3(Tree sender)
    {
        // Inner sequence: idx3 0 is the priority-chosen animation (Tick4), 1 is the Attack action
        // (Tick10) and 2 is the IfRandom branch (Tick11). Any child failure fails the sequence and
        // rewinds it.
        if(!rst3) {rst3 = true;}
        SetActiveComponent(3);
        switch(idx3)
        {
            case 0:
                switch(Tick4(sender))
                {
                    case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
                    // After the animation step succeeds, the sequence moves to the attack step but
                    // returns Running instead of continuing in the same tick. The attack step
                    // therefore starts on the next tick, which is one tree period later at the 10
                    // Hz frequency.
                    case BehaveResult.Success: idx3++;
                        // There are three steps: animation, attack and random follow-up. Success
                        // is reported only once idx3 reaches 3.
                        if(idx3 >= 3) {Reset3(sender); return BehaveResult.Success;}
                        else {return BehaveResult.Running;}
                    default: return BehaveResult.Running;
                }
            case 1:
                switch(Tick10(sender))
                {
                    case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
                    case BehaveResult.Success: idx3++;
                        // After the attack step succeeds, evaluation continues straight into the
                        // random follow-up step within the same tick.
                        if(idx3 >= 3) {Reset3(sender); return BehaveResult.Success;}
                        else {return Tick3(sender);}
                    default: return BehaveResult.Running;
                }
            case 2:
                switch(Tick11(sender))
                {
                    case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
                    // From idx3 2 the increment always reaches 3, so a successful random branch
                    // completes the sequence.
                    case BehaveResult.Success: idx3++;
                        if(idx3 >= 3) {Reset3(sender); return BehaveResult.Success;}
                        else {return BehaveResult.Running;}
                    default: return BehaveResult.Running;
                }
            default:
                Reset3(sender);
                return BehaveResult.Success;
        }
    }

    private void Reset3(Tree sender)
    {
        // Resets all three children; those not entered since their last reset return immediately.
        if(!rst3) {return;}
        idx3 = 0;
        Reset4(sender);
        Reset10(sender);
        Reset11(sender);
        rst3 = false;
    }

    private BehaveResult Tick4(Tree sender)
    {
        // Priority selector. Only on entry, while init4 is true, does it ask the agent for the top
        // priority. The value is cast to PriorityType, and PriorityOutput1 to PriorityOutput5 map
        // to child ids 5 to 9.
        if(!rst4) {rst4 = true;}
        SetActiveComponent(4);
        if(init4)
        {
            switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx4 = 5; break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx4 = 6; break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput3: idx4 = 7; break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput4: idx4 = 8; break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput5: idx4 = 9; break;
                // Any top priority outside PriorityOutput1 to PriorityOutput5 ends the selector
                // with Success before any child is ticked, and init4 stays true.
                default: return BehaveResult.Success;
            }
        }
        // The result starts as Success, so an idx4 outside 5 to 9 also counts as Success.
        BehaveResult result = BehaveResult.Success;
        switch(idx4)
        {
            case 5: result = Tick5(sender); break;
            case 6: result = Tick6(sender); break;
            case 7: result = Tick7(sender); break;
            case 8: result = Tick8(sender); break;
            case 9: result = Tick9(sender); break;
        }
        switch(result)
        {
            case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
            case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
            // With init4 false the chosen child is kept on later ticks, and the priority is not
            // re-evaluated until the child finishes and Reset4 sets init4 back to true. Example:
            // PriorityOutput2 gives idx4 6, and while Tick6 runs each tick goes straight to it.
            case BehaveResult.Running: init4 = false; return BehaveResult.Running;
            default: return BehaveResult.Success;
        }
    }

    private void Reset4(Tree sender)
    {
        // Clears the choice and calls all five animation resets; only the one whose rst flag is
        // set reaches ResetAgent.
        if(!rst4) {return;}
        init4 = true;
        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        Reset9(sender);
        rst4 = false;
    }

    private BehaveResult Tick5(Tree sender)
    {
        // Leaf ticking StartAnimationAction with the string parameter attack1. Tick6 to Tick9
        // repeat this pattern with their own init and rst flags and their own strings.
        if(!rst5) {rst5 = true;}
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, init5, sender, "attack1", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction;
        init5 = result == BehaveResult.Running ? false : true;
        switch(result)
        {
            case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
            case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
            default: return BehaveResult.Running;
        }
    }

    private void Reset5(Tree sender)
    {
        if(!rst5) {return;}
        init5 = true;
        // The reset passes the same string as the tick, so a reset forward can read which
        // animation it is resetting.
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "attack1", 0f);
        rst5 = false;
    }

    private BehaveResult Tick6(Tree sender)
    {
        // Chosen for PriorityOutput2 (idx4 6), with the string attack2.
        if(!rst6) {rst6 = true;}
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, init6, sender, "attack2", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction;
        init6 = result == BehaveResult.Running ? false : true;
        switch(result)
        {
            case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
            case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
            default: return BehaveResult.Running;
        }
    }

    private void Reset6(Tree sender)
    {
        if(!rst6) {return;}
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "attack2", 0f);
        rst6 = false;
    }

    private BehaveResult Tick7(Tree sender)
    {
        // Chosen for PriorityOutput3 (idx4 7) and passes attack4; Tick8, chosen for
        // PriorityOutput4, passes attack3.
        if(!rst7) {rst7 = true;}
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, init7, sender, "attack4", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction;
        init7 = result == BehaveResult.Running ? false : true;
        switch(result)
        {
            case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
            case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
            default: return BehaveResult.Running;
        }
    }

    private void Reset7(Tree sender)
    {
        if(!rst7) {return;}
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "attack4", 0f);
        rst7 = false;
    }

    private BehaveResult Tick8(Tree sender)
    {
        // Chosen for PriorityOutput4 (idx4 8).
        if(!rst8) {rst8 = true;}
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, init8, sender, "attack3", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction;
        init8 = result == BehaveResult.Running ? false : true;
        switch(result)
        {
            case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
            case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
            default: return BehaveResult.Running;
        }
    }

    private void Reset8(Tree sender)
    {
        if(!rst8) {return;}
        init8 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "attack3", 0f);
        rst8 = false;
    }

    private BehaveResult Tick9(Tree sender)
    {
        // Chosen for PriorityOutput5 (idx4 9), with the string attack5.
        if(!rst9) {rst9 = true;}
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, init9, sender, "attack5", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction;
        init9 = result == BehaveResult.Running ? false : true;
        switch(result)
        {
            case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
            case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
            default: return BehaveResult.Running;
        }
    }

    private void Reset9(Tree sender)
    {
        if(!rst9) {return;}
        init9 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "attack5", 0f);
        rst9 = false;
    }

    private BehaveResult Tick10(Tree sender)
    {
        // Leaf for AttackAction with an empty string and 0. Its Success moves Tick3 on to the
        // random branch within the same tick.
        if(!rst10) {rst10 = true;}
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.AttackAction, init10, sender, string.Empty, 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.AttackAction;
        init10 = result == BehaveResult.Running ? false : true;
        switch(result)
        {
            case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
            case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
            default: return BehaveResult.Running;
        }
    }

    private void Reset10(Tree sender)
    {
        if(!rst10) {return;}
        init10 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.AttackAction, sender, string.Empty, 0f);
        rst10 = false;
    }

    private BehaveResult Tick11(Tree sender)
    {
        // Decorator node: IfRandomDecorator is dispatched through TickAgent like an action, with
        // 0.2f as its float parameter. Its result decides whether the referenced tree in Tick12
        // runs.
        if(!rst11) {rst11 = true;}
        SetActiveComponent(11);
        // Unlike the action leaves, init11 is not recomputed from the decorator's own result. It
        // changes only through the Running paths below and through Reset11.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator, init11, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator;
        switch(result)
        {
            // When the random decorator fails, this branch reports Success to the parent
            // without ticking the referenced tree. Reset11 still clears the decorator and the
            // referenced tree, so the next entry starts fresh.
            case BehaveResult.Failure: Reset11(sender); return BehaveResult.Success;
            case BehaveResult.Success:
                // On a decorator Success the referenced tree is ticked, and its result becomes
                // this node's result. A Running child keeps init11 false, so the decorator is not
                // re-initialised on the next tick.
                switch(Tick12(sender))
                {
                    case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
                    case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
                    default: init11 = false; return BehaveResult.Running;
                }
            // When the decorator itself reports Running, the referenced tree is still ticked. If
            // that child finishes, only the child is reset while the decorator keeps its state,
            // and the node returns Running.
            default:
                switch(Tick12(sender))
                {
                    case BehaveResult.Failure: Reset12(sender); break;
                    case BehaveResult.Success: Reset12(sender); break;
                }
                init11 = false;
                return BehaveResult.Running;
        }
    }

    private void Reset11(Tree sender)
    {
        // Resets the decorator with the same 0.2f parameter, then resets the referenced tree.
        if(!rst11) {return;}
        init11 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator, sender, string.Empty, 0.2f);
        Reset12(sender);
        rst11 = false;
    }

    private BehaveResult Tick12(Tree sender)
    {
        // Ticks the referenced tree with the sender's current agent and data, and passes this
        // node's sender on as its sender.
        if(!rst12) {rst12 = true;}
        SetActiveComponent(12);
        BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
            // On completion the referenced tree is reset at once, so the next entry starts it from
            // the beginning.
            case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
            case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
            default: return BehaveResult.Running;
        }
    }

    private void Reset12(Tree sender)
    {
        // Resets ref12 only if it was ticked since its last reset, using the sender's ActiveAgent
        // and ActiveData as they are at reset time.
        if(!rst12) {return;}
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }
}
