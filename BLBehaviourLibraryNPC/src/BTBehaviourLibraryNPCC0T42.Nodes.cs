/*
 * Runs one behaviour tree through hand-written tick and reset methods, one pair per node, all
 * sharing per-node fields on the tree instance. Tick0 is the root, a five-step sequence: a
 * decorator-guarded two-step sequence, the subtree ref7, the ChangeNameColor action, a
 * decorator-guarded nested sequence, and the subtree ref19. Each Tick method sets its rst flag and
 * then calls a child, a referenced subtree or sender.TickAgent. When the result is finished it
 * calls its own Reset, so idx counters, init flags and subtree state start fresh on the node's
 * next activation. Reset methods cascade to every child, but each does nothing unless its rst flag
 * shows the node was ticked since its last reset.
 */
using BLBehaviourLibraryNPC;
using Behave.Runtime;
public partial class BTBehaviourLibraryNPCC0T42 : Behave.Runtime.Tree
{
    /// <summary>
    /// Root sequence: idx0 selects the current step, so only one child is ticked per call. When a
    /// child succeeds, idx0 advances and the call returns Running without ticking the next child.
    /// The five steps therefore need at least five calls: if every child succeeds at once, calls
    /// one to four return Running and the fifth returns Success.
    /// </summary>
    BehaveResult Tick0(IAgent agent, Tree sender,System.Object data)
    {
        // Marks the node as active so that Reset0 does its work. Without this, the guard in Reset0
        // would skip clearing idx0 and the children.
        rst0 = true;
        BehaveResult r0 = BehaveResult.Failure;
        switch(idx0)
        {
        case 0:
            r0 = Tick1(agent, sender, data);
            break;
        case 1:
            r0 = Tick7(agent, sender, data);
            break;
        case 2:
            r0 = Tick8(agent, sender, data);
            break;
        case 3:
            r0 = Tick9(agent, sender, data);
            break;
        case 4:
            r0 = Tick19(agent, sender, data);
            break;
        // An idx0 outside 0..4 is treated as an already finished sequence: state is cleared and
        // Success is returned without ticking any child.
        default:
        Reset0(agent, sender, data);
        return BehaveResult.Success;
        }
        switch(r0)
        {
        case BehaveResult.Success:
        // The next step is not run now; it waits for the following tick.
        idx0++;
        // After the fifth step succeeds, idx0 is 5. The whole sequence succeeds and rewinds, so a
        // later tick starts again at step 0.
        if (idx0 >= 5)
        {
            Reset0(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
        // Any failing step fails the whole sequence and rewinds it, so the next attempt begins at
        // the first step.
        case BehaveResult.Failure:
        Reset0(agent, sender, data);
        return BehaveResult.Failure;
        // A Running step leaves idx0 unchanged, so the same step resumes on the next tick.
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds the root and, through the cascade, every node below it. The rst guards keep this
    /// cheap: if Tick1 fails at step 0, Reset7 through Reset19 each return at once because those
    /// nodes were never ticked.
    /// </summary>
    void Reset0(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(agent, sender, data);
        Reset7(agent, sender, data);
        Reset8(agent, sender, data);
        Reset9(agent, sender, data);
        Reset19(agent, sender, data);
        // Cleared only after all children are reset; the next Tick0 sets it again.
        rst0 = false;
    }
    /// <summary>
    /// Decorator node 22 around the sequence Tick2, with empty name and float argument 0. init1
    /// tells sender.TickAgent whether this is the first tick since the last reset. A decorator
    /// Failure is turned into Success, so the branch is skipped and the root sequence moves on
    /// instead of failing.
    /// </summary>
    BehaveResult Tick1(IAgent agent, Tree sender,System.Object data)
    {
        rst1 = true;
        BehaveResult r0 = sender.TickAgent(agent, 22, init1, sender, string.Empty, 0f, data);
        // Records 22 as the last ticked decorator on sender, whatever the result was.
        sender.LastTickedDecorator = 22;
        switch(r0)
        {
        case BehaveResult.Success:
        // The decorator passed. The child's finished result becomes this node's result, and the
        // whole node resets.
        switch (Tick2(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset1(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset1(agent, sender, data);
            return BehaveResult.Failure;
        default:
            // The child is still running. init1 goes false so decorator 22 is not flagged as
            // starting again on the next tick.
            init1 = false;
            return BehaveResult.Running;
        }
        // A decorator Failure is mapped to Success.
        case BehaveResult.Failure:
        Reset1(agent, sender, data);
        return BehaveResult.Success;
        // The decorator itself is still Running, but the child is ticked anyway. If the child
        // finishes, only the child is reset, and this node keeps returning Running until the
        // decorator settles.
        default:
        switch (Tick2(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset2(agent, sender, data);
            break;
        case BehaveResult.Failure:
            Reset2(agent, sender, data);
            break;
        }
        init1 = false;
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Puts init1 back to true before ResetAgent, so the next tick of decorator 22 is flagged as a
    /// first tick. It then resets the child sequence.
    /// </summary>
    void Reset1(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(agent, 22, sender, string.Empty, 0f, data);
        Reset2(agent, sender, data);
        rst1 = false;
    }
    /// <summary>
    /// Two-step sequence: the decorator 17 branch (Tick3), then the decorator 19 branch (Tick5). It
    /// advances one step per call like Tick0, so finishing both steps takes at least two calls.
    /// </summary>
    BehaveResult Tick2(IAgent agent, Tree sender,System.Object data)
    {
        rst2 = true;
        BehaveResult r0 = BehaveResult.Failure;
        switch(idx2)
        {
        case 0:
            r0 = Tick3(agent, sender, data);
            break;
        case 1:
            r0 = Tick5(agent, sender, data);
            break;
        // An idx2 past the last step counts as already finished: state is reset and Success is
        // returned.
        default:
        Reset2(agent, sender, data);
        return BehaveResult.Success;
        }
        switch(r0)
        {
        case BehaveResult.Success:
        idx2++;
        // idx2 reaching 2 means both steps are done.
        if (idx2 >= 2)
        {
            Reset2(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
        // A failing step fails Tick2; Tick1 then resets everything below it.
        case BehaveResult.Failure:
        Reset2(agent, sender, data);
        return BehaveResult.Failure;
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Puts idx2 back to 0 and resets both branches. The rst2 guard skips all of this if Tick2 has
    /// not run since the last reset.
    /// </summary>
    void Reset2(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst2)
        {
            return;
        }
        idx2 = 0;
        Reset3(agent, sender, data);
        Reset5(agent, sender, data);
        rst2 = false;
    }
    /// <summary>
    /// Decorator 17 with float argument 3, guarding subtree ref4. The result mapping matches Tick1,
    /// so a decorator Failure still lets Tick2 advance to its second step.
    /// </summary>
    BehaveResult Tick3(IAgent agent, Tree sender,System.Object data)
    {
        rst3 = true;
        BehaveResult r0 = sender.TickAgent(agent, 17, init3, sender, string.Empty, 3f, data);
        sender.LastTickedDecorator = 17;
        switch(r0)
        {
        case BehaveResult.Success:
        switch (Tick4(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset3(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset3(agent, sender, data);
            return BehaveResult.Failure;
        default:
            init3 = false;
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        Reset3(agent, sender, data);
        return BehaveResult.Success;
        // The decorator is Running, so ref4 is ticked anyway. A finished ref4 is reset on its own,
        // and init3 is cleared.
        default:
        switch (Tick4(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset4(agent, sender, data);
            break;
        case BehaveResult.Failure:
            Reset4(agent, sender, data);
            break;
        }
        init3 = false;
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Passes ResetAgent the same id, name and float that Tick3 used, so the reset reaches the same
    /// decorator instance. It then resets ref4.
    /// </summary>
    void Reset3(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 3f, data);
        Reset4(agent, sender, data);
        rst3 = false;
    }
    /// <summary>
    /// Ticks subtree ref4. On every call, whatever the result, it copies the subtree's
    /// ActiveContext into activeContext, so activeContext follows the most recently ticked subtree.
    /// </summary>
    BehaveResult Tick4(IAgent agent, Tree sender,System.Object data)
    {
        rst4 = true;
        BehaveResult r0 = ref4.Tick(agent, sender, data);
        this.activeContext = (ContextType)(ref4.ActiveContext);
        switch(r0)
        {
        case BehaveResult.Success:
        Reset4(agent, sender, data);
        return BehaveResult.Success;
        case BehaveResult.Failure:
        Reset4(agent, sender, data);
        return BehaveResult.Failure;
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Forwards the reset to ref4 only if Tick4 ran since the last reset.
    /// </summary>
    void Reset4(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst4)
        {
            return;
        }
        ref4.Reset(agent, sender, data);
        rst4 = false;
    }
    /// <summary>
    /// Second step of Tick2: decorator 19 with float argument 3, guarding subtree ref6. It is
    /// reached only after Tick3 succeeded or its decorator failed.
    /// </summary>
    BehaveResult Tick5(IAgent agent, Tree sender,System.Object data)
    {
        rst5 = true;
        BehaveResult r0 = sender.TickAgent(agent, 19, init5, sender, string.Empty, 3f, data);
        sender.LastTickedDecorator = 19;
        switch(r0)
        {
        case BehaveResult.Success:
        switch (Tick6(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset5(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset5(agent, sender, data);
            return BehaveResult.Failure;
        default:
            init5 = false;
            return BehaveResult.Running;
        }
        // Failure of decorator 19 becomes Success, which completes Tick2 as a whole.
        case BehaveResult.Failure:
        Reset5(agent, sender, data);
        return BehaveResult.Success;
        default:
        switch (Tick6(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset6(agent, sender, data);
            break;
        case BehaveResult.Failure:
            Reset6(agent, sender, data);
            break;
        }
        init5 = false;
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Re-arms init5 and resets decorator 19 with float argument 3, then resets ref6.
    /// </summary>
    void Reset5(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(agent, 19, sender, string.Empty, 3f, data);
        Reset6(agent, sender, data);
        rst5 = false;
    }
    /// <summary>
    /// Ticks subtree ref6 under decorator 19, updates activeContext from it, and resets when ref6
    /// finishes.
    /// </summary>
    BehaveResult Tick6(IAgent agent, Tree sender,System.Object data)
    {
        rst6 = true;
        BehaveResult r0 = ref6.Tick(agent, sender, data);
        this.activeContext = (ContextType)(ref6.ActiveContext);
        switch(r0)
        {
        case BehaveResult.Success:
        Reset6(agent, sender, data);
        return BehaveResult.Success;
        case BehaveResult.Failure:
        Reset6(agent, sender, data);
        return BehaveResult.Failure;
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Forwards the reset to ref6 only when Tick6 has run since its last reset.
    /// </summary>
    void Reset6(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst6)
        {
            return;
        }
        ref6.Reset(agent, sender, data);
        rst6 = false;
    }
    /// <summary>
    /// Second root step: subtree ref7 runs with no decorator around it, so a Failure from ref7
    /// fails the root sequence.
    /// </summary>
    BehaveResult Tick7(IAgent agent, Tree sender,System.Object data)
    {
        rst7 = true;
        BehaveResult r0 = ref7.Tick(agent, sender, data);
        this.activeContext = (ContextType)(ref7.ActiveContext);
        switch(r0)
        {
        case BehaveResult.Success:
        Reset7(agent, sender, data);
        return BehaveResult.Success;
        case BehaveResult.Failure:
        Reset7(agent, sender, data);
        return BehaveResult.Failure;
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets ref7 only when Tick7 has run since its last reset.
    /// </summary>
    void Reset7(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst7)
        {
            return;
        }
        ref7.Reset(agent, sender, data);
        rst7 = false;
    }
    /// <summary>
    /// Third root step: action 13, named ChangeNameColor, ticked through sender.TickAgent with
    /// float argument 0.
    /// </summary>
    BehaveResult Tick8(IAgent agent, Tree sender,System.Object data)
    {
        rst8 = true;
        BehaveResult r0 = sender.TickAgent(agent, 13, init8, sender, "ChangeNameColor", 0f, data);
        // This is an action node, so the id goes to LastTickedAction rather than
        // LastTickedDecorator.
        sender.LastTickedAction = 13;
        // init8 becomes false while the action is Running and true once it finishes, so only the
        // first tick of each run is flagged. For example, results Running, Running, Success are
        // ticked with init true, false, false.
        init8 = r0 != BehaveResult.Running;
        if (r0 == BehaveResult.Success)
        {
            Reset8(agent, sender, data);
            return BehaveResult.Success;
        }
        if (r0 == BehaveResult.Failure)
        {
            Reset8(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms init8 and resets the action under the same id and name that Tick8 passes.
    /// </summary>
    void Reset8(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst8)
        {
            return;
        }
        init8 = true;
        sender.ResetAgent(agent, 13, sender, "ChangeNameColor", 0f, data);
        rst8 = false;
    }
    /// <summary>
    /// Fourth root step: decorator 16 with float argument 0, guarding the nested sequence Tick10.
    /// As in Tick1, a decorator Failure yields Success, and the root moves on to Tick19.
    /// </summary>
    BehaveResult Tick9(IAgent agent, Tree sender,System.Object data)
    {
        rst9 = true;
        BehaveResult r0 = sender.TickAgent(agent, 16, init9, sender, string.Empty, 0f, data);
        sender.LastTickedDecorator = 16;
        switch(r0)
        {
        case BehaveResult.Success:
        switch (Tick10(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset9(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset9(agent, sender, data);
            return BehaveResult.Failure;
        default:
            init9 = false;
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        Reset9(agent, sender, data);
        return BehaveResult.Success;
        default:
        switch (Tick10(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset10(agent, sender, data);
            break;
        case BehaveResult.Failure:
            Reset10(agent, sender, data);
            break;
        }
        init9 = false;
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Re-arms init9, resets decorator 16, then cascades into the nested sequence.
    /// </summary>
    void Reset9(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst9)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent(agent, 16, sender, string.Empty, 0f, data);
        Reset10(agent, sender, data);
        rst9 = false;
    }
    /// <summary>
    /// Sequence of two steps: decorator 17 (float 10) over ref12, then decorator 19 (float 10) over
    /// the further sequence Tick14.
    /// </summary>
    BehaveResult Tick10(IAgent agent, Tree sender,System.Object data)
    {
        rst10 = true;
        BehaveResult r0 = BehaveResult.Failure;
        switch(idx10)
        {
        case 0:
            r0 = Tick11(agent, sender, data);
            break;
        case 1:
            r0 = Tick13(agent, sender, data);
            break;
        default:
        Reset10(agent, sender, data);
        return BehaveResult.Success;
        }
        switch(r0)
        {
        case BehaveResult.Success:
        idx10++;
        // idx10 reaching 2 means both branches have finished.
        if (idx10 >= 2)
        {
            Reset10(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
        case BehaveResult.Failure:
        Reset10(agent, sender, data);
        return BehaveResult.Failure;
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Puts idx10 back to 0 and resets both branches, but only if Tick10 ran since its last reset.
    /// </summary>
    void Reset10(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst10)
        {
            return;
        }
        idx10 = 0;
        Reset11(agent, sender, data);
        Reset13(agent, sender, data);
        rst10 = false;
    }
    /// <summary>
    /// Uses the same decorator id 17 as Tick3, but with float argument 10 and its own init11 flag,
    /// so the two uses do not share first-tick state.
    /// </summary>
    BehaveResult Tick11(IAgent agent, Tree sender,System.Object data)
    {
        rst11 = true;
        BehaveResult r0 = sender.TickAgent(agent, 17, init11, sender, string.Empty, 10f, data);
        sender.LastTickedDecorator = 17;
        switch(r0)
        {
        case BehaveResult.Success:
        switch (Tick12(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset11(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset11(agent, sender, data);
            return BehaveResult.Failure;
        default:
            init11 = false;
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        Reset11(agent, sender, data);
        return BehaveResult.Success;
        default:
        switch (Tick12(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset12(agent, sender, data);
            break;
        case BehaveResult.Failure:
            Reset12(agent, sender, data);
            break;
        }
        init11 = false;
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets decorator 17 with float argument 10, matching the arguments Tick11 passes, then
    /// resets ref12.
    /// </summary>
    void Reset11(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst11)
        {
            return;
        }
        init11 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 10f, data);
        Reset12(agent, sender, data);
        rst11 = false;
    }
    /// <summary>
    /// Ticks subtree ref12 and records its ActiveContext. A finished ref12 decides Tick11's result.
    /// </summary>
    BehaveResult Tick12(IAgent agent, Tree sender,System.Object data)
    {
        rst12 = true;
        BehaveResult r0 = ref12.Tick(agent, sender, data);
        this.activeContext = (ContextType)(ref12.ActiveContext);
        switch(r0)
        {
        case BehaveResult.Success:
        Reset12(agent, sender, data);
        return BehaveResult.Success;
        case BehaveResult.Failure:
        Reset12(agent, sender, data);
        return BehaveResult.Failure;
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets ref12 only if it was ticked since its last reset.
    /// </summary>
    void Reset12(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst12)
        {
            return;
        }
        ref12.Reset(agent, sender, data);
        rst12 = false;
    }
    /// <summary>
    /// Decorator 19 with float argument 10, guarding the inner sequence Tick14. It is separate from
    /// Tick5's use of id 19 through its own init13 flag.
    /// </summary>
    BehaveResult Tick13(IAgent agent, Tree sender,System.Object data)
    {
        rst13 = true;
        BehaveResult r0 = sender.TickAgent(agent, 19, init13, sender, string.Empty, 10f, data);
        sender.LastTickedDecorator = 19;
        switch(r0)
        {
        case BehaveResult.Success:
        switch (Tick14(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset13(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset13(agent, sender, data);
            return BehaveResult.Failure;
        default:
            init13 = false;
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        Reset13(agent, sender, data);
        return BehaveResult.Success;
        default:
        switch (Tick14(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset14(agent, sender, data);
            break;
        case BehaveResult.Failure:
            Reset14(agent, sender, data);
            break;
        }
        init13 = false;
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Re-arms init13, resets decorator 19 with float argument 10, then cascades into Tick14's
    /// state.
    /// </summary>
    void Reset13(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst13)
        {
            return;
        }
        init13 = true;
        sender.ResetAgent(agent, 19, sender, string.Empty, 10f, data);
        Reset14(agent, sender, data);
        rst13 = false;
    }
    /// <summary>
    /// Innermost sequence: decorator 20 over ref16, then decorator 21 over ref18, both with float
    /// argument 0.1. Like the other sequences, it advances one step per call.
    /// </summary>
    BehaveResult Tick14(IAgent agent, Tree sender,System.Object data)
    {
        rst14 = true;
        BehaveResult r0 = BehaveResult.Failure;
        switch(idx14)
        {
        case 0:
            r0 = Tick15(agent, sender, data);
            break;
        case 1:
            r0 = Tick17(agent, sender, data);
            break;
        default:
        Reset14(agent, sender, data);
        return BehaveResult.Success;
        }
        switch(r0)
        {
        case BehaveResult.Success:
        idx14++;
        if (idx14 >= 2)
        {
            Reset14(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
        case BehaveResult.Failure:
        Reset14(agent, sender, data);
        return BehaveResult.Failure;
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Puts idx14 back to 0 and resets both inner branches.
    /// </summary>
    void Reset14(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst14)
        {
            return;
        }
        idx14 = 0;
        Reset15(agent, sender, data);
        Reset17(agent, sender, data);
        rst14 = false;
    }
    /// <summary>
    /// Decorator 20 guarding ref16. A decorator Failure still counts as Success, so Tick14 can move
    /// on to its second step.
    /// </summary>
    BehaveResult Tick15(IAgent agent, Tree sender,System.Object data)
    {
        rst15 = true;
        BehaveResult r0 = sender.TickAgent(agent, 20, init15, sender, string.Empty, 0.1f, data);
        sender.LastTickedDecorator = 20;
        switch(r0)
        {
        case BehaveResult.Success:
        switch (Tick16(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset15(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset15(agent, sender, data);
            return BehaveResult.Failure;
        default:
            init15 = false;
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        Reset15(agent, sender, data);
        return BehaveResult.Success;
        default:
        switch (Tick16(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset16(agent, sender, data);
            break;
        case BehaveResult.Failure:
            Reset16(agent, sender, data);
            break;
        }
        init15 = false;
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Re-arms init15 and resets decorator 20 with the same 0.1 argument, then resets ref16.
    /// </summary>
    void Reset15(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst15)
        {
            return;
        }
        init15 = true;
        sender.ResetAgent(agent, 20, sender, string.Empty, 0.1f, data);
        Reset16(agent, sender, data);
        rst15 = false;
    }
    /// <summary>
    /// Ticks subtree ref16 and copies its ActiveContext; it resets itself when ref16 finishes.
    /// </summary>
    BehaveResult Tick16(IAgent agent, Tree sender,System.Object data)
    {
        rst16 = true;
        BehaveResult r0 = ref16.Tick(agent, sender, data);
        this.activeContext = (ContextType)(ref16.ActiveContext);
        switch(r0)
        {
        case BehaveResult.Success:
        Reset16(agent, sender, data);
        return BehaveResult.Success;
        case BehaveResult.Failure:
        Reset16(agent, sender, data);
        return BehaveResult.Failure;
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets ref16 only if Tick16 ran since its last reset.
    /// </summary>
    void Reset16(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst16)
        {
            return;
        }
        ref16.Reset(agent, sender, data);
        rst16 = false;
    }
    /// <summary>
    /// Decorator 21 guarding ref18, the last step of the innermost sequence.
    /// </summary>
    BehaveResult Tick17(IAgent agent, Tree sender,System.Object data)
    {
        rst17 = true;
        BehaveResult r0 = sender.TickAgent(agent, 21, init17, sender, string.Empty, 0.1f, data);
        sender.LastTickedDecorator = 21;
        switch(r0)
        {
        case BehaveResult.Success:
        switch (Tick18(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset17(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset17(agent, sender, data);
            return BehaveResult.Failure;
        default:
            init17 = false;
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        Reset17(agent, sender, data);
        return BehaveResult.Success;
        default:
        switch (Tick18(agent, sender, data))
        {
        case BehaveResult.Success:
            Reset18(agent, sender, data);
            break;
        case BehaveResult.Failure:
            Reset18(agent, sender, data);
            break;
        }
        init17 = false;
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Re-arms init17, resets decorator 21, then resets ref18.
    /// </summary>
    void Reset17(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst17)
        {
            return;
        }
        init17 = true;
        sender.ResetAgent(agent, 21, sender, string.Empty, 0.1f, data);
        Reset18(agent, sender, data);
        rst17 = false;
    }
    /// <summary>
    /// Ticks subtree ref18, updating activeContext from it.
    /// </summary>
    BehaveResult Tick18(IAgent agent, Tree sender,System.Object data)
    {
        rst18 = true;
        BehaveResult r0 = ref18.Tick(agent, sender, data);
        this.activeContext = (ContextType)(ref18.ActiveContext);
        switch(r0)
        {
        case BehaveResult.Success:
        Reset18(agent, sender, data);
        return BehaveResult.Success;
        case BehaveResult.Failure:
        Reset18(agent, sender, data);
        return BehaveResult.Failure;
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets ref18 only if Tick18 ran since its last reset.
    /// </summary>
    void Reset18(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst18)
        {
            return;
        }
        ref18.Reset(agent, sender, data);
        rst18 = false;
    }
    /// <summary>
    /// Last root step: subtree ref19 with no decorator. Its Success takes idx0 to 5 in Tick0, which
    /// completes the root sequence.
    /// </summary>
    BehaveResult Tick19(IAgent agent, Tree sender,System.Object data)
    {
        rst19 = true;
        BehaveResult r0 = ref19.Tick(agent, sender, data);
        this.activeContext = (ContextType)(ref19.ActiveContext);
        switch(r0)
        {
        case BehaveResult.Success:
        Reset19(agent, sender, data);
        return BehaveResult.Success;
        case BehaveResult.Failure:
        Reset19(agent, sender, data);
        return BehaveResult.Failure;
        default:
        return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets ref19 only if Tick19 ran since its last reset. Reset0 calls this last in its cascade.
    /// </summary>
    void Reset19(IAgent agent, Tree sender, System.Object data)
    {
        if (!rst19)
        {
            return;
        }
        ref19.Reset(agent, sender, data);
        rst19 = false;
    }
}
