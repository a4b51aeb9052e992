public partial class BTBehaviourLibraryNPCC0T0 : Behave.Runtime.Tree
{
    /// <summary>
    /// Holds the value of Behave.Runtime.Resources.Time from the most recent Tick call. It is
    /// refreshed at the start of every tick, before the root node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Integer copy of whichever was written last through the LastTickedAction or
    /// LastTickedDecorator setters. Both setters overwrite it, so it reflects only the later of the
    /// two writes.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Backing value for TickInit. It starts false when the object is created.
    /// </summary>
    private bool m_Init = false;

    /// <summary>
    /// Every action from StartAnimation through SendMessage gets the same block of eight delegate
    /// slots. The block holds two TickForward and two TickForwardShort slots, then one
    /// TickForwardProperty slot, then ResetForward, ResetForwardShort and ResetForwardProperty
    /// slots. Keep this order and set of types if an action block is added or copied.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForwardShort AIFSStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.TickForwardShort ATFSStartAnimation;
    private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
    private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
    private Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
    private Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForwardShort AIFSStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.TickForwardShort ATFSStop;
    private Behave.Runtime.TickForwardProperty ATFPStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.ResetForwardShort ARFSStop;
    private Behave.Runtime.ResetForwardProperty ARFPStop;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForwardShort AIFSWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.TickForwardShort ATFSWait;
    private Behave.Runtime.TickForwardProperty ATFPWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.ResetForwardShort ARFSWait;
    private Behave.Runtime.ResetForwardProperty ARFPWait;
    private Behave.Runtime.TickForward AIFRandomRotate;
    private Behave.Runtime.TickForwardShort AIFSRandomRotate;
    private Behave.Runtime.TickForward ATFRandomRotate;
    private Behave.Runtime.TickForwardShort ATFSRandomRotate;
    private Behave.Runtime.TickForwardProperty ATFPRandomRotate;
    private Behave.Runtime.ResetForward ARFRandomRotate;
    private Behave.Runtime.ResetForwardShort ARFSRandomRotate;
    private Behave.Runtime.ResetForwardProperty ARFPRandomRotate;
    private Behave.Runtime.TickForward AIFSeekPlayer;
    private Behave.Runtime.TickForwardShort AIFSSeekPlayer;
    private Behave.Runtime.TickForward ATFSeekPlayer;
    private Behave.Runtime.TickForwardShort ATFSSeekPlayer;
    private Behave.Runtime.TickForwardProperty ATFPSeekPlayer;
    private Behave.Runtime.ResetForward ARFSeekPlayer;
    private Behave.Runtime.ResetForwardShort ARFSSeekPlayer;
    private Behave.Runtime.ResetForwardProperty ARFPSeekPlayer;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForwardShort AIFSAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.TickForwardShort ATFSAttack;
    private Behave.Runtime.TickForwardProperty ATFPAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.ResetForwardShort ARFSAttack;
    private Behave.Runtime.ResetForwardProperty ARFPAttack;
    private Behave.Runtime.TickForward AIFEvadePlayer;
    private Behave.Runtime.TickForwardShort AIFSEvadePlayer;
    private Behave.Runtime.TickForward ATFEvadePlayer;
    private Behave.Runtime.TickForwardShort ATFSEvadePlayer;
    private Behave.Runtime.TickForwardProperty ATFPEvadePlayer;
    private Behave.Runtime.ResetForward ARFEvadePlayer;
    private Behave.Runtime.ResetForwardShort ARFSEvadePlayer;
    private Behave.Runtime.ResetForwardProperty ARFPEvadePlayer;
    private Behave.Runtime.TickForward AIFDieEffect;
    private Behave.Runtime.TickForwardShort AIFSDieEffect;
    private Behave.Runtime.TickForward ATFDieEffect;
    private Behave.Runtime.TickForwardShort ATFSDieEffect;
    private Behave.Runtime.TickForwardProperty ATFPDieEffect;
    private Behave.Runtime.ResetForward ARFDieEffect;
    private Behave.Runtime.ResetForwardShort ARFSDieEffect;
    private Behave.Runtime.ResetForwardProperty ARFPDieEffect;
    private Behave.Runtime.TickForward AIFNotifyDeath;
    private Behave.Runtime.TickForwardShort AIFSNotifyDeath;
    private Behave.Runtime.TickForward ATFNotifyDeath;
    private Behave.Runtime.TickForwardShort ATFSNotifyDeath;
    private Behave.Runtime.TickForwardProperty ATFPNotifyDeath;
    private Behave.Runtime.ResetForward ARFNotifyDeath;
    private Behave.Runtime.ResetForwardShort ARFSNotifyDeath;
    private Behave.Runtime.ResetForwardProperty ARFPNotifyDeath;
    private Behave.Runtime.TickForward AIFAdjustExperience;
    private Behave.Runtime.TickForwardShort AIFSAdjustExperience;
    private Behave.Runtime.TickForward ATFAdjustExperience;
    private Behave.Runtime.TickForwardShort ATFSAdjustExperience;
    private Behave.Runtime.TickForwardProperty ATFPAdjustExperience;
    private Behave.Runtime.ResetForward ARFAdjustExperience;
    private Behave.Runtime.ResetForwardShort ARFSAdjustExperience;
    private Behave.Runtime.ResetForwardProperty ARFPAdjustExperience;
    private Behave.Runtime.TickForward AIFDestroy;
    private Behave.Runtime.TickForwardShort AIFSDestroy;
    private Behave.Runtime.TickForward ATFDestroy;
    private Behave.Runtime.TickForwardShort ATFSDestroy;
    private Behave.Runtime.TickForwardProperty ATFPDestroy;
    private Behave.Runtime.ResetForward ARFDestroy;
    private Behave.Runtime.ResetForwardShort ARFSDestroy;
    private Behave.Runtime.ResetForwardProperty ARFPDestroy;
    private Behave.Runtime.TickForward AIFLookAtPlayer;
    private Behave.Runtime.TickForwardShort AIFSLookAtPlayer;
    private Behave.Runtime.TickForward ATFLookAtPlayer;
    private Behave.Runtime.TickForwardShort ATFSLookAtPlayer;
    private Behave.Runtime.TickForwardProperty ATFPLookAtPlayer;
    private Behave.Runtime.ResetForward ARFLookAtPlayer;
    private Behave.Runtime.ResetForwardShort ARFSLookAtPlayer;
    private Behave.Runtime.ResetForwardProperty ARFPLookAtPlayer;
    private Behave.Runtime.TickForward AIFSendMessage;
    private Behave.Runtime.TickForwardShort AIFSSendMessage;
    private Behave.Runtime.TickForward ATFSendMessage;
    private Behave.Runtime.TickForwardShort ATFSSendMessage;
    private Behave.Runtime.TickForwardProperty ATFPSendMessage;
    private Behave.Runtime.ResetForward ARFSendMessage;
    private Behave.Runtime.ResetForwardShort ARFSSendMessage;
    private Behave.Runtime.ResetForwardProperty ARFPSendMessage;
    /// <summary>
    /// Decorators from Duration through WhileNotHit repeat the same eight-slot pattern as the
    /// actions above, under the D prefix instead of A.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForwardShort DIFSDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.TickForwardShort DTFSDuration;
    private Behave.Runtime.TickForwardProperty DTFPDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.ResetForwardShort DRFSDuration;
    private Behave.Runtime.ResetForwardProperty DRFPDuration;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForwardShort DIFSWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.TickForwardShort DTFSWhileAlive;
    private Behave.Runtime.TickForwardProperty DTFPWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;
    private Behave.Runtime.ResetForwardShort DRFSWhileAlive;
    private Behave.Runtime.ResetForwardProperty DRFPWhileAlive;
    private Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    private Behave.Runtime.TickForwardShort DIFSWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    private Behave.Runtime.TickForwardShort DTFSWhilePlayerNotInRange;
    private Behave.Runtime.TickForwardProperty DTFPWhilePlayerNotInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    private Behave.Runtime.ResetForwardShort DRFSWhilePlayerNotInRange;
    private Behave.Runtime.ResetForwardProperty DRFPWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DIFWhilePlayerInRange;
    private Behave.Runtime.TickForwardShort DIFSWhilePlayerInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerInRange;
    private Behave.Runtime.TickForwardShort DTFSWhilePlayerInRange;
    private Behave.Runtime.TickForwardProperty DTFPWhilePlayerInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    private Behave.Runtime.ResetForwardShort DRFSWhilePlayerInRange;
    private Behave.Runtime.ResetForwardProperty DRFPWhilePlayerInRange;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForwardShort DIFSWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.TickForwardShort DTFSWhileHealth;
    private Behave.Runtime.TickForwardProperty DTFPWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.ResetForwardShort DRFSWhileHealth;
    private Behave.Runtime.ResetForwardProperty DRFPWhileHealth;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForwardShort DIFSWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.TickForwardShort DTFSWhileNotHealth;
    private Behave.Runtime.TickForwardProperty DTFPWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    private Behave.Runtime.ResetForwardShort DRFSWhileNotHealth;
    private Behave.Runtime.ResetForwardProperty DRFPWhileNotHealth;
    private Behave.Runtime.TickForward DIFWhileNotHit;
    private Behave.Runtime.TickForwardShort DIFSWhileNotHit;
    private Behave.Runtime.TickForward DTFWhileNotHit;
    private Behave.Runtime.TickForwardShort DTFSWhileNotHit;
    private Behave.Runtime.TickForwardProperty DTFPWhileNotHit;
    private Behave.Runtime.ResetForward DRFWhileNotHit;
    private Behave.Runtime.ResetForwardShort DRFSWhileNotHit;
    private Behave.Runtime.ResetForwardProperty DRFPWhileNotHit;

    //TYPE: Lookup Trees....

    //SEQUENCE 139#12
    private int idx0=0;
    /// <summary>
    /// Per-node state follows the tree-node comment above each group. Sequence nodes get an int
    /// that starts at zero plus bool flags, while parallel and tree-reference nodes get bool flags
    /// only.
    /// </summary>
    private bool rst0;
    //PARALLEL 139#7
    private bool rst1;
    /// <summary>
    /// The second flag of PARALLEL 139#7. Each parallel node in this list owns two rst flags.
    /// </summary>
    private bool rst2;
    //TREE 139#5:false
    private bool rst3;
    /// <summary>
    /// Flags are numbered in one running series across all nodes, so a suffix does not match the
    /// node id it belongs to.
    /// </summary>
    private bool rst4;
    //SEQUENCE 139#6
    private int idx5=0;
    /// <summary>
    /// The index for SEQUENCE 139#6 is named idx5 because it takes the next free number in the
    /// running count, not the node's id of 6.
    /// </summary>
    private bool rst5;
    private bool rst6;
    //PARALLEL 139#1
    private bool rst7;
    /// <summary>
    /// The two flags of PARALLEL 139#1 continue the count at 7 and 8, although the node's id is 1.
    /// </summary>
    private bool rst8;
    //TREE 139#3:false
    private bool rst9;
    private bool rst10;
    /// <summary>
    /// TREE 139#3 owns three flags, rst9 to rst11, where earlier tree nodes own two.
    /// </summary>
    private bool rst11;
    //TREE 139#4:false
    private bool rst12;
    private bool rst13;
    /// <summary>
    /// rst14 is listed under TREE 139#4 while idx14 opens SEQUENCE 139#8. That is how ints and
    /// bools share one numbering.
    /// </summary>
    private bool rst14;
    //SEQUENCE 139#8
    private int idx14=0;
    /// <summary>
    /// Flags for SEQUENCE 139#8 pick up at 15 after the shared number 14.
    /// </summary>
    private bool rst15;
    private bool rst16;
    //TREE 139#9:false
    private bool rst17;
    //SEQUENCE 139#10
    private int idx18=0;
    /// <summary>
    /// The last sequence group, 139#10, uses idx18 with rst18 and rst19, closing the running count
    /// at 19.
    /// </summary>
    private bool rst18;
    private bool rst19;

    /// <summary>
    /// Set to -1 in the constructor, a value below any non-negative id. Nothing else in this class
    /// changes it.
    /// </summary>
    private int activeComponent;
    /// <summary>
    /// Also starts at -1 and, like activeComponent, is only assigned in the constructor here.
    /// </summary>
    private int activeID;
    /// <summary>
    /// Starts as Unknown, is overwritten from the sender's ActiveContext on every Tick, and goes
    /// back to Unknown in Reset. ActiveContext exposes it as an int.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext;
    /// <summary>
    /// Written only through the LastTickedAction setter, and cleared to Unknown by the constructor
    /// and by Reset.
    /// </summary>
    private BLBehaviourLibraryNPC.ActionType lastTickedAction;
    /// <summary>
    /// Written only through the LastTickedDecorator setter, and cleared to Unknown by the
    /// constructor and by Reset, the same as the action field.
    /// </summary>
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator;
    /// <summary>
    /// The init flags are all set true in the constructor under the matching tree-node comments.
    /// The refs hold the subtree objects created there.
    /// </summary>
    private bool init1;
    private bool init2;
    /// <summary>
    /// Created in the constructor as a BTBehaviourLibraryNPCC0T5, separate from the other T5
    /// instance kept in ref13.
    /// </summary>
    private Behave.Runtime.Tree ref3;
    private bool init4;
    private bool init6;
    /// <summary>
    /// Holds the BTBehaviourLibraryNPCC0T3 instance made under the TREE 139#1 block.
    /// </summary>
    private Behave.Runtime.Tree ref7;
    private bool init8;
    /// <summary>
    /// ref9, ref10 and ref11 are all created in the TREE 139#9 block, as T2, T4 and T1 instances.
    /// </summary>
    private Behave.Runtime.Tree ref9;
    private Behave.Runtime.Tree ref10;
    private Behave.Runtime.Tree ref11;
    private bool init12;
    /// <summary>
    /// A second, distinct BTBehaviourLibraryNPCC0T5 object, so this node and ref3 never share one
    /// instance.
    /// </summary>
    private Behave.Runtime.Tree ref13;
    private bool init15;
    /// <summary>
    /// Holds the BTBehaviourLibraryNPCC0T6 created under TREE 139#10.
    /// </summary>
    private Behave.Runtime.Tree ref16;
    private bool init17;
    private bool init19;

    //==============================================================================================
    // INITIALISE
    //==============================================================================================

    /// Initialize
    internal BTBehaviourLibraryNPCC0T0 (Behave.Runtime.IAgent agent, bool reflectAgent) : base() {
        // -1 marks that no component is set yet. This runs before any subtree is created or
        // base.Init is called.
        activeComponent = -1;
        activeID = -1;

        // Context, action and decorator all start as Unknown, the same state that Reset later
        // restores.
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

        //TREE 139#5: non-recursive check
        init1 = true;
        //TREE 139#4: non-recursive check
        init2 = true;
        // Each subtree is created here, before the static core init and base.Init run below. Tree
        // setup therefore begins only after every ref is already filled.
        ref3 = new BTBehaviourLibraryNPCC0T5();
        //TREE 139#3: non-recursive check
        init4 = true;
        //TREE 139#1: non-recursive check
        init6 = true;
        // The T3 subtree for the TREE 139#1 block.
        ref7 = new BTBehaviourLibraryNPCC0T3();
        //TREE 139#9: non-recursive check
        init8 = true;
        // Three subtrees of different classes are created back to back in the TREE 139#9 block.
        ref9 = new BTBehaviourLibraryNPCC0T2();
        // The T4 subtree, the second of the three created for TREE 139#9.
        ref10 = new BTBehaviourLibraryNPCC0T4();
        // The T1 subtree, the last of the three created for TREE 139#9.
        ref11 = new BTBehaviourLibraryNPCC0T1();
        //TREE 139#8: non-recursive check
        init12 = true;
        // new creates a second T5 object, separate from ref3, even though the class is the same.
        ref13 = new BTBehaviourLibraryNPCC0T5();
        //TREE 139#10: non-recursive check
        init15 = true;
        // The last subtree made before Core.Init and base.Init are called.
        ref16 = new BTBehaviourLibraryNPCC0T6();
        //TREE 139#16: non-recursive check
        init17 = true;
        //TREE 139#17: non-recursive check
        init19 = true;

        //VIKING NPC: BL-NPC
        Behave.Runtime.Core.Init (); //static core init

        //INITIALISE TREE: BL-NPC
        base.Init (agent);

        //Reflection check for [ST] variables
        if (reflectAgent) ReflectForwards (agent);
    }

    /// Initialize
    internal BTBehaviourLibraryNPCC0T0 (Behave.Runtime.IAgent agent) : this (agent, true)
    {
    }

    //==============================================================================================
    // PROPERTIES
    //==============================================================================================

    public override int ActiveContext { get { return (int) activeContext; } }
    /// <summary>
    /// Five ticks per second means 0.2 seconds between ticks.
    /// </summary>
    public override float Frequency { get { return 5.0f; } } // behaviour frequency: 5 updates per second
    /// <summary>
    /// Write-only. The int is cast to ActionType and stored, then cast back to int into lastTicked.
    /// For example, writing 3 leaves both lastTickedAction and lastTicked at 3, with no range check
    /// on the value.
    /// </summary>
    public override int LastTickedAction { set {lastTickedAction = (BLBehaviourLibraryNPC.ActionType) value; lastTicked = (int) lastTickedAction;} }
    /// <summary>
    /// Works the same way for decorators. Because both setters share lastTicked, setting an action
    /// after a decorator replaces the decorator's value there.
    /// </summary>
    public override int LastTickedDecorator { set {lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType) value; lastTicked = (int) lastTickedDecorator;} }
    /// <summary>
    /// A constant name, also returned by ToString on the next line.
    /// </summary>
    public override string Name { get {return "NPC.VikingBehaviour";} }
    public override string ToString () {return Name;}
    /// <summary>
    /// Returns m_Init, which starts false.
    /// </summary>
    public override bool TickInit { get { return m_Init; } }
    public override object AssetData { get { return null; } } // no asset associated with this tree

    //==============================================================================================
    // TICK
    //==============================================================================================

    /// Tick Behaviour Library VikingBehaviour
    public override Behave.Runtime.BehaveResult Tick (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // Take over the active context of the sending tree.
        this.activeContext = (BLBehaviourLibraryNPC.ContextType) sender.ActiveContext;
        // The context has just been copied from the sender. Recording the time here, before Tick0,
        // stamps the start of this tick rather than its end.
        lastTickTime = Behave.Runtime.Resources.Time;

        // VIKING NPC: BL-NPC
        Behave.Runtime.BehaveResult result = Tick0 (agent, sender, data);

        // Auto reset T0 for repeated ticks
        if (result != Behave.Runtime.BehaveResult.Running && sender == this)
            this.Reset(agent, sender, data);

        // If another tree is the sender, no automatic reset happens even when the result is final,
        // so that caller must reset. If the tree ticked itself and finished, Reset has already
        // run, and the next self-tick starts from a cleared state.
        return result;
    }

    //==============================================================================================
    // RESET
    //==============================================================================================

    /// Reset
    public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // VIKING NPC: BL-NPC
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        // Action and decorator are cleared before Reset0 runs, so the node reset begins with no
        // last-ticked record.
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        // The context stays Unknown only until the next Tick copies it from the sender again.
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        // Reset0 runs last, after this tree's own tracking fields are cleared. Tick calls this
        // same method for its automatic reset.
        Reset0 (agent, sender, data);
    }

    // GLOBALS, See BLBehaviourLibraryNPC.cs
}
