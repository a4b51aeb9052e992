/*
 * Runs a fixed behaviour tree for one NPC as a Behave Tree subclass. Tick stores the active agent
 * and data, walks the node methods from Tick0 down, then clears them. Reset walks the matching
 * Reset methods, and is deferred to the end of the tick if it is asked for during one. The nodes
 * are sequences (an idx counter each), decorator wrappers and calls into six referenced subtree
 * objects; each node sets its rst flag when ticked, so its Reset method does work only once after
 * it has run. Decorator checks and the single SendMessageAction leaf are passed by id to
 * sender.TickAgent and sender.ResetAgent, where per-id delegates registered through
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards are used, with the sender's
 * ActiveAgent as fallback.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using Behave.Runtime;
/// <summary>
/// Subclass of the Behave runtime's Tree with nodes numbered 0 to 18; each number is the suffix of
/// a Tick/Reset pair and the id given to SetActiveComponent. Layout: 0 is a sequence of 18 then 17;
/// 18 is WhileAlive over 1; 1 is a sequence of 2 then 16; 2 is WhileNotCreative over 3; 3 is a
/// sequence of 4 then 14; 4 is WhileTargetIsPlayer over 5; 5 is a sequence of 6, 12, 13; 6 is
/// WhileNotAngry over 7; 7 is a sequence of 8 then 10; 8, 10 and 14 are decorators over references
/// 9, 11 and 15.
/// </summary>
public class BTBehaviourLibraryNPCT36 : Tree {
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress, exposed through
    /// ActiveFloatParameter. Tick8 and Tick10 pass 3f and every other node passes 0f. TickAgent
    /// sets it back to 0f before returning.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent given to Tick or Reset. It is set only for the length of that call and is null between
    /// calls, so reading ActiveAgent outside a tick or reset returns null.
    /// </summary>
    private IAgent activeAgent;
    /// <summary>
    /// Data object passed to Tick or Reset, held and cleared on the same schedule as activeAgent.
    /// </summary>
    private object activeData;
    /// <summary>
    /// Subtree object of the node entered last, or null when that node is not a reference node;
    /// SetActiveComponent rewrites it on every call.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of the latest Tick call.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Integer form of whichever of lastTickedAction or lastTickedDecorator was set most recently.
    /// Both setters write here, so the value alone does not tell which kind it came from.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running Tick0; Reset reads it to decide whether to reset now or
    /// defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset call that arrives during a tick. Tick performs that reset after Tick0
    /// returns, and Reset clears the flag.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init argument of the latest TickAgent call; it is not cleared after the call.
    /// </summary>
    private bool init;
    /// <summary>
    /// Per-action delegates, three for each of the 13 actions: the AIF one is stored by
    /// SetInitForward, the ATF one by SetTickForward and the ARF one by SetResetForward. All start
    /// null. A null ATF or ARF makes TickAgent or ResetAgent fall back to the sender's ActiveAgent,
    /// while a null AIF is simply skipped.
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
    private TickForward AIFLookAtTarget;
    private TickForward ATFLookAtTarget;
    private ResetForward ARFLookAtTarget;
    private TickForward AIFDieEffect;
    private TickForward ATFDieEffect;
    private ResetForward ARFDieEffect;
    private TickForward AIFNotifyDeath;
    private TickForward ATFNotifyDeath;
    private ResetForward ARFNotifyDeath;
    private TickForward AIFAdjustExperience;
    private TickForward ATFAdjustExperience;
    private ResetForward ARFAdjustExperience;
    private TickForward AIFDestroy;
    private TickForward ATFDestroy;
    private ResetForward ARFDestroy;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFSendMessage;
    private TickForward ATFSendMessage;
    private ResetForward ARFSendMessage;
    /// <summary>
    /// Same three-delegate scheme for the 10 decorators: DIF, DTF and DRF are stored by
    /// SetInitForward, SetTickForward and SetResetForward and read by the decorator cases of
    /// TickAgent and ResetAgent.
    /// </summary>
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
    private TickForward DIFWhileNotCreative;
    private TickForward DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;
    private TickForward DIFWhileTargetIsPlayer;
    private TickForward DTFWhileTargetIsPlayer;
    private ResetForward DRFWhileTargetIsPlayer;
    private TickForward DIFWhileNotAngry;
    private TickForward DTFWhileNotAngry;
    private ResetForward DRFWhileNotAngry;
    private TickForward DIFWhileTargetIsMob;
    private TickForward DTFWhileTargetIsMob;
    private ResetForward DRFWhileTargetIsMob;
    private TickForward DIFWhileAlive;
    private TickForward DTFWhileAlive;
    private ResetForward DRFWhileAlive;
    /// <summary>
    /// Builds the tree with every node in its starting state, creates the referenced subtrees and
    /// runs base initialisation for the agent. reflectAgent decides whether forwards are looked up
    /// on the agent right away.
    /// </summary>
    internal BTBehaviourLibraryNPCT36 (IAgent agent, bool reflectAgent)
    {
        // -1 marks that no node and no action or decorator id is active yet.
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        // Decorator and action init flags start true, so the first TickAgent call for each node
        // passes init = true and any registered init forward runs.
        init2 = true;
        init4 = true;
        init6 = true;
        init8 = true;
        // Each reference node owns its own subtree instance. ref13 and ref15 are two separate T35
        // objects, and ref9 and ref16 are two separate T41 objects, so each keeps its own running
        // state.
        ref9 = new BTBehaviourLibraryNPCT41();
        init10 = true;
        ref11 = new BTBehaviourLibraryNPCT40();
        init12 = true;
        ref13 = new BTBehaviourLibraryNPCT35();
        init14 = true;
        ref15 = new BTBehaviourLibraryNPCT35();
        ref16 = new BTBehaviourLibraryNPCT41();
        ref17 = new BTBehaviourLibraryNPCT38();
        init18 = true;
        // Order here is Core.Init, then the base Init with the agent, then the optional forward
        // lookup, so the lookup happens after both initialisations.
        Core.Init();
        if (resetRequest) {
        }
        Init(agent);
        // With reflectAgent true the agent itself is handed to ReflectForwards, which does nothing
        // for a null agent; the one-argument constructor always takes this path.
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Shorthand constructor that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT36(IAgent agent) : this(agent, true) { }
    private int activeComponent;
    /// <summary>
    /// Reports the ActionType enum as the action set this tree works with.
    /// </summary>
    public override Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }
    /// <summary>
    /// Write-only. The int is cast to ContextType without a range check, and Reset sets it back to
    /// Unknown.
    /// </summary>
    public override int ActiveContext {
        set {
            activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }
    /// <summary>
    /// Constant 3f for every instance.
    /// </summary>
    public override float Frequency {
        get {
            return 3f;
        }
    }
    private int activeID;
    /// <summary>
    /// Holds the string argument only while TickAgent or ResetAgent is dispatching. Tick12 passes
    /// "ChangeNameColor" for SendMessageAction; every other node passes an empty string.
    /// </summary>
    public override string ActiveStringParameter {
        get {
            return activeStringParameter;
        }
    }
    public override float ActiveFloatParameter {
        get {
            return activeFloatParameter;
        }
    }
    public override IAgent ActiveAgent {
        get {
            return activeAgent;
        }
    }
    public override object ActiveData {
        get {
            return activeData;
        }
    }
    /// <summary>
    /// Nodes set this on the sender tree right after each TickAgent call for an action; it stores
    /// the enum value and the same number in lastTicked.
    /// </summary>
    public override int LastTickedAction {
        set {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Decorator counterpart. It also overwrites lastTicked, so after a decorator tick lastTicked
    /// holds the decorator id even if an action was ticked just before.
    /// </summary>
    public override int LastTickedDecorator {
        set {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    /// <summary>
    /// Fixed tree name, also returned by ToString.
    /// </summary>
    public override string Name {
        get {
            return "NPC/SourceOfLifeBehaviour";
        }
    }
    public override string ToString() {
        return Name;
    }
    /// <summary>
    /// Number of this tree's most recently entered node. While a node's TickAgent call is running,
    /// it is that node's number.
    /// </summary>
    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }
    /// <summary>
    /// Subtree of the current reference node, or null when the current node is not one of 9, 11,
    /// 13, 15, 16 or 17.
    /// </summary>
    public override Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    /// <summary>
    /// Always null; this tree carries no asset bytes.
    /// </summary>
    public override byte[] AssetData {
        get {
            return null;
        }
    }
    /// <summary>
    /// Always reports true and ignores assignments.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    private string activeStringParameter;
    private BLBehaviourLibraryNPC.ContextType activeContext;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator;
    /// <summary>
    /// Called at the top of every node's Tick method with that node's number; only nodes 9, 11, 13,
    /// 15, 16 and 17 leave a subtree in activeReferenceTree. Example: entering Tick13 selects
    /// ref13, and entering Tick14 afterwards sets it back to null.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch ( id )
        {
            case 9 : activeReferenceTree = ref9;
                break;
            case 11 : activeReferenceTree = ref11;
                break;
            case 13 : activeReferenceTree = ref13;
                break;
            case 15 : activeReferenceTree = ref15;
                break;
            case 16 : activeReferenceTree = ref16;
                break;
            case 17 : activeReferenceTree = ref17;
                break;
            default : activeReferenceTree = null;
                break;
        }
    }
    /// <summary>
    /// Entry point for one tick. It stores agent and data so nodes and forwards can read them, runs
    /// Tick0, clears them, then performs any reset requested while Tick0 ran. The returned value is
    /// Tick0's Success, Failure or Running.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Records the tick start time before any node runs.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        // Cleared before the deferred reset below, which sets agent and data again for itself.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Reset runs with the same agent, sender and data as this tick. tickActive is already
        // false, so this reset is not deferred a second time.
        if ( resetRequest ) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Resets every node that ran since the last reset by calling Reset0, then sets the last-ticked
    /// action, decorator and context back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        // A reset in the middle of a tick would rewind node state that the running tick still
        // uses, so it is only flagged here and Tick runs it after Tick0 finishes.
        if ( tickActive ) {
            resetRequest = true;
            return ;
        }
        resetRequest = false;
        // Agent and data are set for the length of Reset0, so ActiveAgent and ActiveData are
        // available to the resets it calls.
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
    /// Handles one leaf action or decorator check by id. It stores id, init flag and parameters so
    /// forwards can read them through the Active properties, runs the matching delegates, and
    /// clears id and parameters before returning. An id outside the ActionType and DecoratorType
    /// cases below logs an error and fails.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch ( id )
        {
            // Every case follows one pattern. With init true and an init forward set, that forward
            // runs first, and a Failure from it ends the call with Failure; any other result goes
            // on to the tick forward in the same call. If no tick forward is set, the sender's
            // ActiveAgent.Tick decides. Example: init true, init forward Success, tick forward
            // Running gives Running.
            case (int)BLBehaviourLibraryNPC.ActionType.StopAction :
            {
                if ( init && (AIFStop != null) && (AIFStop(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFStop != null ) {
                    result = ATFStop(sender);
                }
                else {
                    // Fallback when no tick forward was registered for this id; the sender tree's
                    // agent handles the tick itself.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction :
            {
                if ( init && (AIFStartAnimation != null) && (AIFStartAnimation(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFStartAnimation != null ) {
                    result = ATFStartAnimation(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.WaitAction :
            {
                if ( init && (AIFWait != null) && (AIFWait(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFWait != null ) {
                    result = ATFWait(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDirAction :
            {
                if ( init && (AIFWalkRandomDir != null) && (AIFWalkRandomDir(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFWalkRandomDir != null ) {
                    result = ATFWalkRandomDir(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.LookAtTargetAction :
            {
                if ( init && (AIFLookAtTarget != null) && (AIFLookAtTarget(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFLookAtTarget != null ) {
                    result = ATFLookAtTarget(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction :
            {
                if ( init && (AIFDieEffect != null) && (AIFDieEffect(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFDieEffect != null ) {
                    result = ATFDieEffect(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction :
            {
                if ( init && (AIFNotifyDeath != null) && (AIFNotifyDeath(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFNotifyDeath != null ) {
                    result = ATFNotifyDeath(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction :
            {
                if ( init && (AIFAdjustExperience != null) && (AIFAdjustExperience(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFAdjustExperience != null ) {
                    result = ATFAdjustExperience(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.DestroyAction :
            {
                if ( init && (AIFDestroy != null) && (AIFDestroy(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFDestroy != null ) {
                    result = ATFDestroy(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.SeekTargetAction :
            {
                if ( init && (AIFSeekTarget != null) && (AIFSeekTarget(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFSeekTarget != null ) {
                    result = ATFSeekTarget(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.AttackAction :
            {
                if ( init && (AIFAttack != null) && (AIFAttack(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFAttack != null ) {
                    result = ATFAttack(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction :
            {
                if ( init && (AIFEvadeTarget != null) && (AIFEvadeTarget(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFEvadeTarget != null ) {
                    result = ATFEvadeTarget(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.SendMessageAction :
            {
                if ( init && (AIFSendMessage != null) && (AIFSendMessage(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( ATFSendMessage != null ) {
                    result = ATFSendMessage(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            // Decorator ids use the same order (init forward, tick forward, agent fallback) with
            // the DIF, DTF and DRF delegates.
            case (int)BLBehaviourLibraryNPC.DecoratorType.DurationDecorator :
            {
                if ( init && (DIFDuration != null) && (DIFDuration(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( DTFDuration != null ) {
                    result = DTFDuration(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRangeDecorator :
            {
                if ( init && (DIFWhileTargetNotInRange != null) && (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( DTFWhileTargetNotInRange != null ) {
                    result = DTFWhileTargetNotInRange(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRangeDecorator :
            {
                if ( init && (DIFWhileTargetInRange != null) && (DIFWhileTargetInRange(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( DTFWhileTargetInRange != null ) {
                    result = DTFWhileTargetInRange(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealthDecorator :
            {
                if ( init && (DIFWhileHealth != null) && (DIFWhileHealth(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( DTFWhileHealth != null ) {
                    result = DTFWhileHealth(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealthDecorator :
            {
                if ( init && (DIFWhileNotHealth != null) && (DIFWhileNotHealth(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( DTFWhileNotHealth != null ) {
                    result = DTFWhileNotHealth(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreativeDecorator :
            {
                if ( init && (DIFWhileNotCreative != null) && (DIFWhileNotCreative(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( DTFWhileNotCreative != null ) {
                    result = DTFWhileNotCreative(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayerDecorator :
            {
                if ( init && (DIFWhileTargetIsPlayer != null) && (DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( DTFWhileTargetIsPlayer != null ) {
                    result = DTFWhileTargetIsPlayer(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngryDecorator :
            {
                if ( init && (DIFWhileNotAngry != null) && (DIFWhileNotAngry(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( DTFWhileNotAngry != null ) {
                    result = DTFWhileNotAngry(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMobDecorator :
            {
                if ( init && (DIFWhileTargetIsMob != null) && (DIFWhileTargetIsMob(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( DTFWhileTargetIsMob != null ) {
                    result = DTFWhileTargetIsMob(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileAliveDecorator :
            {
                if ( init && (DIFWhileAlive != null) && (DIFWhileAlive(sender) == BehaveResult.Failure) ) {
                    result = BehaveResult.Failure;
                }
                else if ( DTFWhileAlive != null ) {
                    result = DTFWhileAlive(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            default:
            {
                // A tree passing an id that matches no case gets Failure after the error is
                // logged.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
            }
        }
        // Cleared after every dispatch, including the error case, so the Active id and parameters
        // are only meaningful during the forward call. The init field is left as it was.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    /// <summary>
    /// Resets one action or decorator by id. A registered reset forward handles it and returns
    /// early; otherwise the sender's ActiveAgent.Reset is called. Unknown ids have no case and
    /// reach that agent fallback without any log.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch ( id )
        {
            case (int)BLBehaviourLibraryNPC.ActionType.StopAction :
            {
                // On this early-return path only activeID is cleared. The string and float
                // parameters keep the values set above until the next TickAgent or ResetAgent
                // call.
                if ( ARFStop != null ) {
                    ARFStop(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction :
            {
                if ( ARFStartAnimation != null ) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.WaitAction :
            {
                if ( ARFWait != null ) {
                    ARFWait(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDirAction :
            {
                if ( ARFWalkRandomDir != null ) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.LookAtTargetAction :
            {
                if ( ARFLookAtTarget != null ) {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction :
            {
                if ( ARFDieEffect != null ) {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction :
            {
                if ( ARFNotifyDeath != null ) {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction :
            {
                if ( ARFAdjustExperience != null ) {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.DestroyAction :
            {
                if ( ARFDestroy != null ) {
                    ARFDestroy(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.SeekTargetAction :
            {
                if ( ARFSeekTarget != null ) {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.AttackAction :
            {
                if ( ARFAttack != null ) {
                    ARFAttack(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction :
            {
                if ( ARFEvadeTarget != null ) {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.ActionType.SendMessageAction :
            {
                if ( ARFSendMessage != null ) {
                    ARFSendMessage(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.DurationDecorator :
            {
                if ( DRFDuration != null ) {
                    DRFDuration(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRangeDecorator :
            {
                if ( DRFWhileTargetNotInRange != null ) {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRangeDecorator :
            {
                if ( DRFWhileTargetInRange != null ) {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealthDecorator :
            {
                if ( DRFWhileHealth != null ) {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealthDecorator :
            {
                if ( DRFWhileNotHealth != null ) {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreativeDecorator :
            {
                if ( DRFWhileNotCreative != null ) {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayerDecorator :
            {
                if ( DRFWhileTargetIsPlayer != null ) {
                    DRFWhileTargetIsPlayer(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngryDecorator :
            {
                if ( DRFWhileNotAngry != null ) {
                    DRFWhileNotAngry(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMobDecorator :
            {
                if ( DRFWhileTargetIsMob != null ) {
                    DRFWhileTargetIsMob(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileAliveDecorator :
            {
                if ( DRFWhileAlive != null ) {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return ;
                }
                break;
            }
        }
        // Reached when no reset forward is registered for the id, or when the id matched no case.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Stores the init forward for an action or decorator id and returns true; any other id stores
    /// nothing and returns false. Passing null clears a registration, after which TickAgent skips
    /// the init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch ( id )
        {
            case (int)BLBehaviourLibraryNPC.ActionType.StopAction : AIFStop = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction : AIFStartAnimation = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.WaitAction : AIFWait = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDirAction : AIFWalkRandomDir = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.LookAtTargetAction : AIFLookAtTarget = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction : AIFDieEffect = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction : AIFNotifyDeath = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction : AIFAdjustExperience = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.DestroyAction : AIFDestroy = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.SeekTargetAction : AIFSeekTarget = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.AttackAction : AIFAttack = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction : AIFEvadeTarget = init;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.SendMessageAction : AIFSendMessage = init;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.DurationDecorator : DIFDuration = init;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRangeDecorator : DIFWhileTargetNotInRange = init;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRangeDecorator : DIFWhileTargetInRange = init;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealthDecorator : DIFWhileHealth = init;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealthDecorator : DIFWhileNotHealth = init;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreativeDecorator : DIFWhileNotCreative = init;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayerDecorator : DIFWhileTargetIsPlayer = init;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngryDecorator : DIFWhileNotAngry = init;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMobDecorator : DIFWhileTargetIsMob = init;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileAliveDecorator : DIFWhileAlive = init;
                break;
            default : return false;
        }
        return true;
    }
    /// <summary>
    /// Stores the tick forward by id, returning true on a match and false otherwise. A null value
    /// makes TickAgent fall back to the sender's ActiveAgent.Tick for that id.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch ( id )
        {
            case (int)BLBehaviourLibraryNPC.ActionType.StopAction : ATFStop = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction : ATFStartAnimation = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.WaitAction : ATFWait = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDirAction : ATFWalkRandomDir = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.LookAtTargetAction : ATFLookAtTarget = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction : ATFDieEffect = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction : ATFNotifyDeath = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction : ATFAdjustExperience = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.DestroyAction : ATFDestroy = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.SeekTargetAction : ATFSeekTarget = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.AttackAction : ATFAttack = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction : ATFEvadeTarget = tick;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.SendMessageAction : ATFSendMessage = tick;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.DurationDecorator : DTFDuration = tick;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRangeDecorator : DTFWhileTargetNotInRange = tick;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRangeDecorator : DTFWhileTargetInRange = tick;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealthDecorator : DTFWhileHealth = tick;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealthDecorator : DTFWhileNotHealth = tick;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreativeDecorator : DTFWhileNotCreative = tick;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayerDecorator : DTFWhileTargetIsPlayer = tick;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngryDecorator : DTFWhileNotAngry = tick;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMobDecorator : DTFWhileTargetIsMob = tick;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileAliveDecorator : DTFWhileAlive = tick;
                break;
            default : return false;
        }
        return true;
    }
    /// <summary>
    /// Stores the reset forward by id, returning true on a match and false otherwise. A null value
    /// makes ResetAgent fall back to the sender's ActiveAgent.Reset for that id.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch ( id )
        {
            case (int)BLBehaviourLibraryNPC.ActionType.StopAction : ARFStop = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction : ARFStartAnimation = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.WaitAction : ARFWait = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDirAction : ARFWalkRandomDir = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.LookAtTargetAction : ARFLookAtTarget = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction : ARFDieEffect = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction : ARFNotifyDeath = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction : ARFAdjustExperience = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.DestroyAction : ARFDestroy = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.SeekTargetAction : ARFSeekTarget = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.AttackAction : ARFAttack = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction : ARFEvadeTarget = reset;
                break;
            case (int)BLBehaviourLibraryNPC.ActionType.SendMessageAction : ARFSendMessage = reset;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.DurationDecorator : DRFDuration = reset;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRangeDecorator : DRFWhileTargetNotInRange = reset;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRangeDecorator : DRFWhileTargetInRange = reset;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealthDecorator : DRFWhileHealth = reset;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealthDecorator : DRFWhileNotHealth = reset;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreativeDecorator : DRFWhileNotCreative = reset;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayerDecorator : DRFWhileTargetIsPlayer = reset;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngryDecorator : DRFWhileNotAngry = reset;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMobDecorator : DRFWhileTargetIsMob = reset;
                break;
            case (int)BLBehaviourLibraryNPC.DecoratorType.WhileAliveDecorator : DRFWhileAlive = reset;
                break;
            default : return false;
        }
        return true;
    }
    /// <summary>
    /// For a non-null target, passes each of the 13 action ids and 10 decorator ids to the
    /// three-argument ReflectForwards overload, together with a name string that matches the enum
    /// member name one for one.
    /// </summary>
    public override void ReflectForwards(object target) {
        if ( target != null ) {
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StopAction, "StopAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction, "StartAnimationAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.WaitAction, "WaitAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDirAction, "WalkRandomDirAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.LookAtTargetAction, "LookAtTargetAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction, "DieEffectAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction, "NotifyDeathAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction, "AdjustExperienceAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.DestroyAction, "DestroyAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.SeekTargetAction, "SeekTargetAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.AttackAction, "AttackAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction, "EvadeTargetAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.SendMessageAction, "SendMessageAction");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.DurationDecorator, "DurationDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRangeDecorator, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRangeDecorator, "WhileTargetInRangeDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealthDecorator, "WhileHealthDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealthDecorator, "WhileNotHealthDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreativeDecorator, "WhileNotCreativeDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayerDecorator, "WhileTargetIsPlayerDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngryDecorator, "WhileNotAngryDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMobDecorator, "WhileTargetIsMobDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.WhileAliveDecorator, "WhileAliveDecorator");
        }
    }
    /// <summary>
    /// Position in node 0's sequence: 0 means node 18 is next and 1 means node 17 is next. rst0
    /// records that node 0 has ticked since its last reset.
    /// </summary>
    private int idx0;
    private bool rst0;
    /// <summary>
    /// Root sequence of node 18 then node 17. A child's Success moves on to the next child but
    /// returns Running, so that child only runs on the following tick; a child's Failure resets the
    /// whole sequence and fails it.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        switch ( idx0 )
        {
            case 0 :
            {
                switch ( Tick18(sender) )
                {
                    // After node 18 succeeds, idx0 is 1, which is below the count of 2, so Running
                    // is returned and node 17 waits for the next tick.
                    case BehaveResult.Success : idx0++;
                        if ( idx0 >= 2 ) {
                            Reset0(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset0(sender);
                        return BehaveResult.Failure;
                    // Running from the child leaves idx0 unchanged, so the same child is ticked
                    // again next time.
                    default : return BehaveResult.Running;
                }
            }
            case 1 :
            {
                switch ( Tick17(sender) )
                {
                    // Worked case: on tick 1 node 18 succeeds, idx0 becomes 1 and Running is
                    // returned. On tick 2 node 17 succeeds, idx0 becomes 2, the sequence rewinds
                    // to 0 and reports Success.
                    case BehaveResult.Success : idx0++;
                        if ( idx0 >= 2 ) {
                            Reset0(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset0(sender);
                        return BehaveResult.Failure;
                    default : return BehaveResult.Running;
                }
            }
            // Reached only if idx0 is already 2 or more on entry; the node resets and counts as
            // Success.
            default : Reset0(sender);
                return BehaveResult.Success;
        }
    }
    /// <summary>
    /// Does nothing unless node 0 ticked since its last reset. Otherwise it rewinds idx0 and resets
    /// both children, each of which again acts only if it ran. The guard stops repeated work when a
    /// parent reset reaches a child that already reset itself after finishing.
    /// </summary>
    private void Reset0(Tree sender) {
        if ( !rst0 ) {
            return ;
        }
        idx0 = 0;
        Reset18(sender);
        Reset17(sender);
        rst0 = false;
    }
    private int idx1;
    private bool rst1;
    /// <summary>
    /// Sequence of node 2 (the WhileNotCreative branch) and node 16 (the ref16 subtree), stepping
    /// one child per tick as Tick0 does.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        switch ( idx1 )
        {
            case 0 :
            {
                switch ( Tick2(sender) )
                {
                    case BehaveResult.Success : idx1++;
                        if ( idx1 >= 2 ) {
                            Reset1(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset1(sender);
                        return BehaveResult.Failure;
                    default : return BehaveResult.Running;
                }
            }
            case 1 :
            {
                switch ( Tick16(sender) )
                {
                    case BehaveResult.Success : idx1++;
                        if ( idx1 >= 2 ) {
                            Reset1(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset1(sender);
                        return BehaveResult.Failure;
                    default : return BehaveResult.Running;
                }
            }
            default : Reset1(sender);
                return BehaveResult.Success;
        }
    }
    /// <summary>
    /// Rewinds idx1 and resets both children, each guarded by its own rst flag.
    /// </summary>
    private void Reset1(Tree sender) {
        if ( !rst1 ) {
            return ;
        }
        idx1 = 0;
        Reset2(sender);
        Reset16(sender);
        rst1 = false;
    }
    private bool rst2;
    private bool init2;
    /// <summary>
    /// Decorator node. The sender tree evaluates WhileNotCreativeDecorator through TickAgent, and
    /// that answer decides whether node 3 runs. Success ticks node 3 and returns its result;
    /// Failure skips node 3 and returns Success; Running ticks node 3 but keeps returning Running
    /// whatever node 3 reports.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreativeDecorator, init2, sender, string.Empty, 0f);
        // Recorded on the sender only after the check, so forwards running inside TickAgent still
        // see the previous value.
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreativeDecorator;
        switch ( result )
        {
            case BehaveResult.Success :
            {
                switch ( Tick3(sender) )
                {
                    case BehaveResult.Success : Reset2(sender);
                        return BehaveResult.Success;
                    // init2 becomes false, so the next TickAgent call for this decorator passes
                    // init = false and its init forward is not run again until Reset2 sets the
                    // flag back to true.
                    case BehaveResult.Running : init2 = false;
                        return BehaveResult.Running;
                    default : Reset2(sender);
                        return BehaveResult.Failure;
                }
            }
            // A failed check does not fail the parent: the branch is skipped and reported as
            // Success, so node 1's sequence moves on to node 16.
            case BehaveResult.Failure : Reset2(sender);
                return BehaveResult.Success;
            // While the check is Running, node 3 still runs. If node 3 finishes it is reset so it
            // starts over next tick, and this node stays Running. Example: node 3 returns Success
            // here, Reset3 rewinds idx3 to 0, and Running is returned.
            default : switch ( Tick3(sender) )
                {
                    case BehaveResult.Success : Reset3(sender);
                        break;
                    case BehaveResult.Failure : Reset3(sender);
                        break;
                }
                init2 = false;
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds init2, tells the sender to reset the decorator id with the same empty string and 0f
    /// used for ticking, then resets node 3.
    /// </summary>
    private void Reset2(Tree sender) {
        if ( !rst2 ) {
            return ;
        }
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreativeDecorator, sender, string.Empty, 0f);
        Reset3(sender);
        rst2 = false;
    }
    private int idx3;
    private bool rst3;
    /// <summary>
    /// Sequence of node 4 then node 14. Unlike the other sequences, a Success from node 4 re-enters
    /// this method at once, so node 14 is ticked in the same tick rather than the next.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        switch ( idx3 )
        {
            case 0 :
            {
                switch ( Tick4(sender) )
                {
                    case BehaveResult.Success : idx3++;
                        if ( idx3 >= 2 ) {
                            Reset3(sender);
                            return BehaveResult.Success;
                        }
                        // After node 4 succeeds, idx3 is 1, so idx3 - 1 is 0 and Tick3 is called
                        // again, landing in case 1. Example: node 4 Success and node 14 Success in
                        // one call take idx3 to 2, Reset3 runs, and Success is returned.
                        if ( idx3 - 1 == 0 ) {
                            return Tick3(sender);
                        }
                        else if ( idx3 - 1 == 1 ) {
                            return Tick3(sender);
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset3(sender);
                        return BehaveResult.Failure;
                    default : return BehaveResult.Running;
                }
            }
            case 1 :
            {
                switch ( Tick14(sender) )
                {
                    case BehaveResult.Success : idx3++;
                        if ( idx3 >= 2 ) {
                            Reset3(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset3(sender);
                        return BehaveResult.Failure;
                    default : return BehaveResult.Running;
                }
            }
            default : Reset3(sender);
                return BehaveResult.Success;
        }
    }
    /// <summary>
    /// Rewinds idx3 and resets nodes 4 and 14, each guarded by its own rst flag.
    /// </summary>
    private void Reset3(Tree sender) {
        if ( !rst3 ) {
            return ;
        }
        idx3 = 0;
        Reset4(sender);
        Reset14(sender);
        rst3 = false;
    }
    private bool rst4;
    private bool init4;
    /// <summary>
    /// Decorator node over node 5 with WhileTargetIsPlayerDecorator, handling Success, Failure and
    /// Running as Tick2 does. A failed check returns Success, so node 3 goes straight on to node 14
    /// within the same tick.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayerDecorator, init4, sender, string.Empty, 0f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayerDecorator;
        switch ( result )
        {
            case BehaveResult.Success :
            {
                switch ( Tick5(sender) )
                {
                    case BehaveResult.Success : Reset4(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running : init4 = false;
                        return BehaveResult.Running;
                    default : Reset4(sender);
                        return BehaveResult.Failure;
                }
            }
            case BehaveResult.Failure : Reset4(sender);
                return BehaveResult.Success;
            default : switch ( Tick5(sender) )
                {
                    case BehaveResult.Success : Reset5(sender);
                        break;
                    case BehaveResult.Failure : Reset5(sender);
                        break;
                }
                init4 = false;
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds init4, resets the decorator through the sender, then resets node 5.
    /// </summary>
    private void Reset4(Tree sender) {
        if ( !rst4 ) {
            return ;
        }
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayerDecorator, sender, string.Empty, 0f);
        Reset5(sender);
        rst4 = false;
    }
    private int idx5;
    private bool rst5;
    /// <summary>
    /// Three-step sequence: node 6 (the WhileNotAngry branch), node 12 (SendMessageAction) and node
    /// 13 (the ref13 subtree). idx5 counts to 3, and as in Tick0 each success hands over to the
    /// next child only on the following tick.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        switch ( idx5 )
        {
            case 0 :
            {
                switch ( Tick6(sender) )
                {
                    case BehaveResult.Success : idx5++;
                        // Example: node 6 Success sets idx5 to 1 and returns Running; next tick
                        // node 12 Success sets 2, Running; next tick node 13 Success sets 3,
                        // resets and returns Success. A Failure at any step resets all three.
                        if ( idx5 >= 3 ) {
                            Reset5(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset5(sender);
                        return BehaveResult.Failure;
                    default : return BehaveResult.Running;
                }
            }
            case 1 :
            {
                switch ( Tick12(sender) )
                {
                    case BehaveResult.Success : idx5++;
                        if ( idx5 >= 3 ) {
                            Reset5(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset5(sender);
                        return BehaveResult.Failure;
                    default : return BehaveResult.Running;
                }
            }
            case 2 :
            {
                switch ( Tick13(sender) )
                {
                    case BehaveResult.Success : idx5++;
                        if ( idx5 >= 3 ) {
                            Reset5(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset5(sender);
                        return BehaveResult.Failure;
                    default : return BehaveResult.Running;
                }
            }
            default : Reset5(sender);
                return BehaveResult.Success;
        }
    }
    /// <summary>
    /// Resets all three children in order; any that did not run since its last reset returns at
    /// once.
    /// </summary>
    private void Reset5(Tree sender) {
        if ( !rst5 ) {
            return ;
        }
        idx5 = 0;
        Reset6(sender);
        Reset12(sender);
        Reset13(sender);
        rst5 = false;
    }
    private bool rst6;
    private bool init6;
    /// <summary>
    /// Decorator node over node 7 using WhileNotAngryDecorator. A failed check counts as Success,
    /// so node 5 moves on to the SendMessageAction step on the next tick.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngryDecorator, init6, sender, string.Empty, 0f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngryDecorator;
        switch ( result )
        {
            case BehaveResult.Success :
            {
                switch ( Tick7(sender) )
                {
                    case BehaveResult.Success : Reset6(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running : init6 = false;
                        return BehaveResult.Running;
                    default : Reset6(sender);
                        return BehaveResult.Failure;
                }
            }
            case BehaveResult.Failure : Reset6(sender);
                return BehaveResult.Success;
            default : switch ( Tick7(sender) )
                {
                    case BehaveResult.Success : Reset7(sender);
                        break;
                    case BehaveResult.Failure : Reset7(sender);
                        break;
                }
                init6 = false;
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds init6, resets the decorator through the sender, then resets node 7.
    /// </summary>
    private void Reset6(Tree sender) {
        if ( !rst6 ) {
            return ;
        }
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngryDecorator, sender, string.Empty, 0f);
        Reset7(sender);
        rst6 = false;
    }
    private int idx7;
    private bool rst7;
    /// <summary>
    /// Sequence of node 8 then node 10, one child per tick.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        switch ( idx7 )
        {
            case 0 :
            {
                switch ( Tick8(sender) )
                {
                    case BehaveResult.Success : idx7++;
                        if ( idx7 >= 2 ) {
                            Reset7(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset7(sender);
                        return BehaveResult.Failure;
                    default : return BehaveResult.Running;
                }
            }
            case 1 :
            {
                switch ( Tick10(sender) )
                {
                    case BehaveResult.Success : idx7++;
                        if ( idx7 >= 2 ) {
                            Reset7(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure : Reset7(sender);
                        return BehaveResult.Failure;
                    default : return BehaveResult.Running;
                }
            }
            default : Reset7(sender);
                return BehaveResult.Success;
        }
    }
    /// <summary>
    /// Rewinds idx7 and resets nodes 8 and 10.
    /// </summary>
    private void Reset7(Tree sender) {
        if ( !rst7 ) {
            return ;
        }
        idx7 = 0;
        Reset8(sender);
        Reset10(sender);
        rst7 = false;
    }
    private bool rst8;
    private bool init8;
    /// <summary>
    /// Decorator node over the ref9 subtree using WhileTargetNotInRangeDecorator with float
    /// parameter 3f, which the forward can read as ActiveFloatParameter. Reset8 passes the same 3f,
    /// so the reset forward sees the value the tick used.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRangeDecorator, init8, sender, string.Empty, 3f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRangeDecorator;
        switch ( result )
        {
            case BehaveResult.Success :
            {
                switch ( Tick9(sender) )
                {
                    case BehaveResult.Success : Reset8(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running : init8 = false;
                        return BehaveResult.Running;
                    default : Reset8(sender);
                        return BehaveResult.Failure;
                }
            }
            case BehaveResult.Failure : Reset8(sender);
                return BehaveResult.Success;
            // Running check: node 9 still ticks, is reset if it finished, and this node stays
            // Running.
            default : switch ( Tick9(sender) )
                {
                    case BehaveResult.Success : Reset9(sender);
                        break;
                    case BehaveResult.Failure : Reset9(sender);
                        break;
                }
                init8 = false;
                return BehaveResult.Running;
        }
    }
    private void Reset8(Tree sender) {
        if ( !rst8 ) {
            return ;
        }
        init8 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRangeDecorator, sender, string.Empty, 3f);
        Reset9(sender);
        rst8 = false;
    }
    private BTBehaviourLibraryNPCT41 ref9;
    private bool rst9;
    /// <summary>
    /// Reference node that ticks the T41 subtree with the sender tree's ActiveAgent and ActiveData.
    /// Success and Failure reset the subtree and pass through; any other result counts as Running.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        switch ( ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData) )
        {
            case BehaveResult.Success :
            {
                Reset9(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure :
            {
                Reset9(sender);
                return BehaveResult.Failure;
            }
            default : return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the subtree only if it was ticked since the last reset, taking agent and data from
    /// the sender as Tick9 does.
    /// </summary>
    private void Reset9(Tree sender) {
        if ( !rst9 ) {
            return ;
        }
        ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst9 = false;
    }
    private bool rst10;
    private bool init10;
    /// <summary>
    /// Decorator node over the ref11 subtree with WhileTargetInRangeDecorator and the same 3f
    /// parameter as node 8. A failed check gives Success, which completes node 7's sequence.
    /// </summary>
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRangeDecorator, init10, sender, string.Empty, 3f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRangeDecorator;
        switch ( result )
        {
            case BehaveResult.Success :
            {
                switch ( Tick11(sender) )
                {
                    case BehaveResult.Success : Reset10(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running : init10 = false;
                        return BehaveResult.Running;
                    default : Reset10(sender);
                        return BehaveResult.Failure;
                }
            }
            case BehaveResult.Failure : Reset10(sender);
                return BehaveResult.Success;
            default : switch ( Tick11(sender) )
                {
                    case BehaveResult.Success : Reset11(sender);
                        break;
                    case BehaveResult.Failure : Reset11(sender);
                        break;
                }
                init10 = false;
                return BehaveResult.Running;
        }
    }
    private void Reset10(Tree sender) {
        if ( !rst10 ) {
            return ;
        }
        init10 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRangeDecorator, sender, string.Empty, 3f);
        Reset11(sender);
        rst10 = false;
    }
    private BTBehaviourLibraryNPCT40 ref11;
    private bool rst11;
    /// <summary>
    /// Reference node for the T40 subtree, with the same pass-through and reset rules as Tick9.
    /// </summary>
    private BehaveResult Tick11(Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        switch ( ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData) )
        {
            case BehaveResult.Success :
            {
                Reset11(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure :
            {
                Reset11(sender);
                return BehaveResult.Failure;
            }
            default : return BehaveResult.Running;
        }
    }
    private void Reset11(Tree sender) {
        if ( !rst11 ) {
            return ;
        }
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }
    private bool rst12;
    private bool init12;
    /// <summary>
    /// Leaf action node that asks the sender to run SendMessageAction with string parameter
    /// "ChangeNameColor". Success and Failure reset the node and pass through; Running is returned
    /// as is.
    /// </summary>
    private BehaveResult Tick12(Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.SendMessageAction, init12, sender, "ChangeNameColor", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.SendMessageAction;
        // init12 is true after a finished call and false while the action is Running, so a
        // continuing action gets init = false on later ticks. Example: results Running, Running,
        // Success are produced by calls made with init true, false, false.
        init12 = result != BehaveResult.Running;
        if ( result == BehaveResult.Success ) {
            Reset12(sender);
            return BehaveResult.Success;
        }
        else if ( result == BehaveResult.Failure ) {
            Reset12(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds init12 and asks the sender to reset the action with the same string and float used
    /// for ticking.
    /// </summary>
    private void Reset12(Tree sender) {
        if ( !rst12 ) {
            return ;
        }
        init12 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.SendMessageAction, sender, "ChangeNameColor", 0f);
        rst12 = false;
    }
    private BTBehaviourLibraryNPCT35 ref13;
    private bool rst13;
    /// <summary>
    /// Reference node for ref13, a T35 subtree and the final step of node 5's sequence.
    /// </summary>
    private BehaveResult Tick13(Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        switch ( ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData) )
        {
            case BehaveResult.Success :
            {
                Reset13(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure :
            {
                Reset13(sender);
                return BehaveResult.Failure;
            }
            default : return BehaveResult.Running;
        }
    }
    private void Reset13(Tree sender) {
        if ( !rst13 ) {
            return ;
        }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    private bool rst14;
    private bool init14;
    /// <summary>
    /// Decorator node over the ref15 subtree with WhileTargetIsMobDecorator. It is the second step
    /// of node 3 and is ticked in the same call as node 4's Success.
    /// </summary>
    private BehaveResult Tick14(Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMobDecorator, init14, sender, string.Empty, 0f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMobDecorator;
        switch ( result )
        {
            case BehaveResult.Success :
            {
                switch ( Tick15(sender) )
                {
                    case BehaveResult.Success : Reset14(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running : init14 = false;
                        return BehaveResult.Running;
                    default : Reset14(sender);
                        return BehaveResult.Failure;
                }
            }
            case BehaveResult.Failure : Reset14(sender);
                return BehaveResult.Success;
            default : switch ( Tick15(sender) )
                {
                    case BehaveResult.Success : Reset15(sender);
                        break;
                    case BehaveResult.Failure : Reset15(sender);
                        break;
                }
                init14 = false;
                return BehaveResult.Running;
        }
    }
    private void Reset14(Tree sender) {
        if ( !rst14 ) {
            return ;
        }
        init14 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMobDecorator, sender, string.Empty, 0f);
        Reset15(sender);
        rst14 = false;
    }
    private BTBehaviourLibraryNPCT35 ref15;
    private bool rst15;
    /// <summary>
    /// Reference node for ref15, a second T35 instance separate from ref13.
    /// </summary>
    private BehaveResult Tick15(Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        switch ( ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData) )
        {
            case BehaveResult.Success :
            {
                Reset15(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure :
            {
                Reset15(sender);
                return BehaveResult.Failure;
            }
            default : return BehaveResult.Running;
        }
    }
    private void Reset15(Tree sender) {
        if ( !rst15 ) {
            return ;
        }
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }
    private BTBehaviourLibraryNPCT41 ref16;
    private bool rst16;
    /// <summary>
    /// Reference node for ref16, the second step of node 1, run on the tick after node 2 succeeds.
    /// </summary>
    private BehaveResult Tick16(Tree sender) {
        rst16 = true;
        SetActiveComponent(16);
        switch ( ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData) )
        {
            case BehaveResult.Success :
            {
                Reset16(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure :
            {
                Reset16(sender);
                return BehaveResult.Failure;
            }
            default : return BehaveResult.Running;
        }
    }
    private void Reset16(Tree sender) {
        if ( !rst16 ) {
            return ;
        }
        ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst16 = false;
    }
    private BTBehaviourLibraryNPCT38 ref17;
    private bool rst17;
    /// <summary>
    /// Reference node for ref17, a T38 subtree and the second step of the root sequence; its
    /// Success completes the whole tree.
    /// </summary>
    private BehaveResult Tick17(Tree sender) {
        rst17 = true;
        SetActiveComponent(17);
        switch ( ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData) )
        {
            case BehaveResult.Success :
            {
                Reset17(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure :
            {
                Reset17(sender);
                return BehaveResult.Failure;
            }
            default : return BehaveResult.Running;
        }
    }
    private void Reset17(Tree sender) {
        if ( !rst17 ) {
            return ;
        }
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }
    private bool rst18;
    private bool init18;
    /// <summary>
    /// Topmost decorator: WhileAliveDecorator guards node 1 and everything below it. A failed check
    /// skips the branch and returns Success, so the root moves on to node 17 on the next tick; a
    /// Running check keeps ticking node 1 and stays Running.
    /// </summary>
    private BehaveResult Tick18(Tree sender) {
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileAliveDecorator, init18, sender, string.Empty, 0f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileAliveDecorator;
        switch ( result )
        {
            case BehaveResult.Success :
            {
                switch ( Tick1(sender) )
                {
                    case BehaveResult.Success : Reset18(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running : init18 = false;
                        return BehaveResult.Running;
                    default : Reset18(sender);
                        return BehaveResult.Failure;
                }
            }
            case BehaveResult.Failure : Reset18(sender);
                return BehaveResult.Success;
            default : switch ( Tick1(sender) )
                {
                    case BehaveResult.Success : Reset1(sender);
                        break;
                    case BehaveResult.Failure : Reset1(sender);
                        break;
                }
                init18 = false;
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds init18, resets the WhileAlive decorator through the sender, then resets node 1 and
    /// through it the whole guarded branch.
    /// </summary>
    private void Reset18(Tree sender) {
        if ( !rst18 ) {
            return ;
        }
        init18 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileAliveDecorator, sender, string.Empty, 0f);
        Reset1(sender);
        rst18 = false;
    }
}
#pragma warning restore 219
#pragma warning restore 168
