/*
 * Runs one behaviour tree as paired methods: each node has a TickN that returns Success, Failure
 * or Running and a ResetN that returns the node and its subtree to their starting state. Tick0 is
 * the root, a five-step sequence whose steps are decorated subtrees, nested sequences, calls into
 * other trees held in the refN fields, and one action named ChangeNameColor. Decorators and
 * actions are run by sender.TickAgent with a numeric id, and ResetAgent with the same id and
 * arguments undoes them. Progress between calls lives in shared fields: idxN holds a sequence's
 * current step, initN tells TickAgent whether a node is starting fresh, and rstN marks a node as
 * ticked since its last reset. Each tree-reference tick copies that tree's active context into
 * activeContext, so the last one ticked decides its value.
 */
using Behave.Runtime;
using UnityEngine;
public partial class BTBehaviourLibraryC0T18 : Tree
{
    /// <summary>
    /// Root sequence over five children in the order Tick1, Tick3, Tick4, Tick5, Tick15, resuming
    /// at idx0 on each call. A child's Success advances idx0 and usually ends the call with
    /// Running, so the next step runs on the next tick. A child's Failure resets and fails the
    /// whole sequence. Running passes through without moving idx0.
    /// </summary>
    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        // Marks the node as ticked so that Reset0 does its work; without this flag Reset0 returns
        // at once and idx0 would keep its old step.
        rst0 = true;
        switch (idx0)
        {
            case 0 :
                switch(Tick1(agent, sender, data))
                {
                    case BehaveResult.Success :
                        ++idx0;
                        // With five children, idx0 only reaches 5 when the last child succeeds,
                        // and the reset puts idx0 back to 0 before Success is reported.
                        if (idx0 >= 5) { Reset0(agent, sender, data); return BehaveResult.Success; }
                        // The idx0 == 2 test can only hold right after the second child, Tick3,
                        // succeeds, because each case adds one to its own index. Tick0 then calls
                        // itself, so the ChangeNameColor action in Tick4 runs in this same tick.
                        // Example: Tick3 succeeds, idx0 becomes 2, the recursive call ticks Tick4,
                        // and if that succeeds idx0 becomes 3 and Running is returned.
                        if (idx0 == 2) { return Tick0(agent, sender, data); } return BehaveResult.Running;
                    case BehaveResult.Failure :
                        // Any child's failure resets all five children, not only the one that
                        // failed, so a later tick starts again from Tick1.
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        // Running leaves idx0 unchanged, so the same child is ticked again on the
                        // next call.
                        return BehaveResult.Running;
                }
            case 1 :
                switch(Tick3(agent, sender, data))
                {
                    case BehaveResult.Success :
                        ++idx0;
                        if (idx0 >= 5) { Reset0(agent, sender, data); return BehaveResult.Success; }
                        if (idx0 == 2) { return Tick0(agent, sender, data); } return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        return BehaveResult.Running;
                }
            case 2 :
                // Third step, the ChangeNameColor action, reached in the same tick as Tick3's
                // success through the recursion above.
                switch(Tick4(agent, sender, data))
                {
                    case BehaveResult.Success :
                        ++idx0;
                        if (idx0 >= 5) { Reset0(agent, sender, data); return BehaveResult.Success; }
                        if (idx0 == 2) { return Tick0(agent, sender, data); } return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        return BehaveResult.Running;
                }
            case 3 :
                switch(Tick5(agent, sender, data))
                {
                    case BehaveResult.Success :
                        ++idx0;
                        if (idx0 >= 5) { Reset0(agent, sender, data); return BehaveResult.Success; }
                        if (idx0 == 2) { return Tick0(agent, sender, data); } return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        return BehaveResult.Running;
                }
            case 4 :
                // Last step; its success makes idx0 equal 5 and completes the sequence.
                switch(Tick15(agent, sender, data))
                {
                    case BehaveResult.Success :
                        ++idx0;
                        if (idx0 >= 5) { Reset0(agent, sender, data); return BehaveResult.Success; }
                        if (idx0 == 2) { return Tick0(agent, sender, data); } return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        return BehaveResult.Running;
                }
            default :
                // An idx0 outside 0 to 4 is treated as already finished: the sequence resets and
                // reports Success.
                Reset0(agent, sender, data);
                return BehaveResult.Success;
        }
    }

    /// <summary>
    /// Puts the root sequence back at step 0 and resets each child in order. The rst0 guard turns a
    /// second reset with no tick in between into a no-op. Each child has its own guard, so only
    /// children ticked since their last reset reach ResetAgent or their referenced tree.
    /// </summary>
    private void Reset0(IAgent agent, Tree sender, object data)
    {
        if (!rst0) { return; }
        idx0 = 0;
        Reset1(agent, sender, data);
        Reset3(agent, sender, data);
        Reset4(agent, sender, data);
        Reset5(agent, sender, data);
        Reset15(agent, sender, data);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node. sender.TickAgent evaluates decorator 21 first, and its result decides what
    /// happens to the child Tick2. On decorator Success the child runs and its final result is
    /// passed up. On decorator Failure the child is skipped and the node still returns Success, so
    /// the parent sequence moves on. While the decorator is Running the child runs, but a finished
    /// child is reset alone and the node stays Running, so the child starts again next tick.
    /// </summary>
    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        // init1 is true only on the first tick after a reset, which tells TickAgent to start
        // decorator 21 fresh; each path that returns Running clears it.
        var result21 = sender.TickAgent(agent, 21, init1, sender, string.Empty, 0, data);
        // Records decorator 21 on the sender tree as the last decorator ticked.
        sender.LastTickedDecorator = 21;
        switch(result21)
        {
            case BehaveResult.Success :
                switch(Tick2(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset1(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure :
                        Reset1(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        init1 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure :
                Reset1(agent, sender, data);
                // The decorator's Failure becomes Success here, after both the decorator and the
                // child are reset.
                return BehaveResult.Success;
            default :
                switch(Tick2(agent, sender, data))
                {
                    case BehaveResult.Success :
                        // Only the child is reset, not the decorator, so decorator 21 keeps its
                        // state and init1 stays false while the child restarts on the next tick.
                        Reset2(agent, sender, data);
                        init1 = false;
                        return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset2(agent, sender, data);
                        init1 = false;
                        return BehaveResult.Running;
                    default :
                        init1 = false;
                        return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets decorator 21 through sender.ResetAgent with the same id and arguments as the tick,
    /// sets init1 back to true for the next fresh start, then resets the child.
    /// </summary>
    private void Reset1(IAgent agent, Tree sender, object data)
    {
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent(agent, 21, sender, string.Empty, 0, data);
        Reset2(agent, sender, data);
        rst1 = false;
    }

    /// <summary>
    /// Tree-reference node: ticks the tree held in ref2 and passes its result up unchanged; a
    /// finished run resets ref2 so the next tick starts it from the beginning.
    /// </summary>
    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        rst2 = true;
        var result19 = ref2.Tick(agent, sender, data);
        // This copy happens after each tick whatever the result, so activeContext follows the
        // referenced tree ticked most recently; the value is cast to
        // BLBehaviourLibrary.ContextType.
        activeContext = (BLBehaviourLibrary.ContextType)ref2.ActiveContext;
        switch(result19)
        {
            case BehaveResult.Success :
                Reset2(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure :
                Reset2(agent, sender, data);
                return BehaveResult.Failure;
            default :
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Calls ref2.Reset only if ref2 was ticked since the last reset, so repeated resets from
    /// parent nodes reach the referenced tree once.
    /// </summary>
    private void Reset2(IAgent agent, Tree sender, object data)
    {
        if (!rst2) { return; }
        ref2.Reset(agent, sender, data);
        rst2 = false;
    }

    /// <summary>
    /// Same tree-reference pattern as Tick2, for ref3; it is the second root step, and its success
    /// sets off the same-tick run of Tick4 in Tick0.
    /// </summary>
    private BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        rst3 = true;
        var result20 = ref3.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref3.ActiveContext;
        switch(result20)
        {
            case BehaveResult.Success :
                Reset3(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure :
                Reset3(agent, sender, data);
                return BehaveResult.Failure;
            default :
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded by rst3 in the same way as Reset2.
    /// </summary>
    private void Reset3(IAgent agent, Tree sender, object data)
    {
        if (!rst3) { return; }
        ref3.Reset(agent, sender, data);
        rst3 = false;
    }

    /// <summary>
    /// Action node: sender.TickAgent runs action 13 under the name ChangeNameColor, and its result
    /// is passed up as is.
    /// </summary>
    private BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        rst4 = true;
        var result13 = sender.TickAgent(agent, 13, init4, sender, @"ChangeNameColor", 0, data);
        // Action nodes set LastTickedAction; the decorator nodes here set LastTickedDecorator
        // instead.
        sender.LastTickedAction = 13;
        // init4 is false only while the action is Running, so a running action is resumed and a
        // finished one starts fresh on its next tick. Example: Running gives false and the next
        // tick passes false; then Success gives true, and the reset below also sets it true.
        init4 = result13 != BehaveResult.Running;
        switch(result13)
        {
            case BehaveResult.Success :
                Reset4(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure :
                Reset4(agent, sender, data);
                return BehaveResult.Failure;
            default :
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Undoes action 13 through ResetAgent with the same id and name as the tick, and marks the
    /// next tick as a fresh start.
    /// </summary>
    private void Reset4(IAgent agent, Tree sender, object data)
    {
        if (!rst4) { return; }
        init4 = true;
        sender.ResetAgent(agent, 13, sender, @"ChangeNameColor", 0, data);
        rst4 = false;
    }

    /// <summary>
    /// Fourth root step: decorator 16 around the two-step sequence Tick6, handled in the same three
    /// ways as Tick1. Decorator Success passes the child's result up, decorator Failure gives
    /// Success, and decorator Running restarts a finished child and stays Running.
    /// </summary>
    private BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        rst5 = true;
        var result16 = sender.TickAgent(agent, 16, init5, sender, string.Empty, 0, data);
        sender.LastTickedDecorator = 16;
        switch(result16)
        {
            case BehaveResult.Success :
                switch(Tick6(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset5(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure :
                        Reset5(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        init5 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure :
                Reset5(agent, sender, data);
                // Example: if decorator 16 fails, Tick6 is never ticked, Reset5 clears both nodes,
                // and the root still moves past this step.
                return BehaveResult.Success;
            default :
                switch(Tick6(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset6(agent, sender, data);
                        init5 = false;
                        return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset6(agent, sender, data);
                        init5 = false;
                        return BehaveResult.Running;
                    default :
                        init5 = false;
                        return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets decorator 16 with the same id as the tick and then the whole Tick6 subtree, so nested
    /// decorators and referenced trees are reset too.
    /// </summary>
    private void Reset5(IAgent agent, Tree sender, object data)
    {
        if (!rst5) { return; }
        init5 = true;
        sender.ResetAgent(agent, 16, sender, string.Empty, 0, data);
        Reset6(agent, sender, data);
        rst5 = false;
    }

    /// <summary>
    /// Two-step sequence of Tick7 then Tick9, with its step kept in idx6. Unlike Tick0 it never
    /// ticks the next step in the same call: each success returns Running until idx6 reaches 2, so
    /// a full pass takes at least two calls.
    /// </summary>
    private BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        rst6 = true;
        switch (idx6)
        {
            case 0 :
                switch(Tick7(agent, sender, data))
                {
                    case BehaveResult.Success :
                        ++idx6;
                        if (idx6 >= 2) { Reset6(agent, sender, data); return BehaveResult.Success; }
                        return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset6(agent, sender, data);
                        // Either child failing fails the sequence and returns idx6 to 0 through
                        // Reset6.
                        return BehaveResult.Failure;
                    default :
                        return BehaveResult.Running;
                }
            case 1 :
                switch(Tick9(agent, sender, data))
                {
                    case BehaveResult.Success :
                        ++idx6;
                        if (idx6 >= 2) { Reset6(agent, sender, data); return BehaveResult.Success; }
                        return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset6(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        return BehaveResult.Running;
                }
            default :
                // An out-of-range idx6 counts as done, as in Tick0.
                Reset6(agent, sender, data);
                return BehaveResult.Success;
        }
    }

    /// <summary>
    /// Puts idx6 back to 0 and resets both children, which in turn reset their own decorators and
    /// referenced trees.
    /// </summary>
    private void Reset6(IAgent agent, Tree sender, object data)
    {
        if (!rst6) { return; }
        idx6 = 0;
        Reset7(agent, sender, data);
        Reset9(agent, sender, data);
        rst6 = false;
    }

    /// <summary>
    /// Decorator 17 over the referenced tree in ref8. The 10f argument is passed unchanged to both
    /// TickAgent and ResetAgent, and the decorator's result is handled as in Tick1.
    /// </summary>
    private BehaveResult Tick7(IAgent agent, Tree sender, object data)
    {
        rst7 = true;
        var result17 = sender.TickAgent(agent, 17, init7, sender, string.Empty, 10f, data);
        sender.LastTickedDecorator = 17;
        switch(result17)
        {
            case BehaveResult.Success :
                switch(Tick8(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset7(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure :
                        Reset7(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        init7 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure :
                Reset7(agent, sender, data);
                // A failing decorator 17 counts as Success, so Tick6 moves on to Tick9 without
                // ticking ref8.
                return BehaveResult.Success;
            default :
                switch(Tick8(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset8(agent, sender, data);
                        init7 = false;
                        return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset8(agent, sender, data);
                        init7 = false;
                        return BehaveResult.Running;
                    default :
                        init7 = false;
                        return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Uses the same 10f argument as the tick, so ResetAgent gets the arguments decorator 17 was
    /// ticked with.
    /// </summary>
    private void Reset7(IAgent agent, Tree sender, object data)
    {
        if (!rst7) { return; }
        init7 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 10f, data);
        Reset8(agent, sender, data);
        rst7 = false;
    }

    /// <summary>
    /// Ticks the tree in ref8 and passes its result up, resetting it once it finishes.
    /// </summary>
    private BehaveResult Tick8(IAgent agent, Tree sender, object data)
    {
        rst8 = true;
        var result10 = ref8.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref8.ActiveContext;
        switch(result10)
        {
            case BehaveResult.Success :
                Reset8(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure :
                Reset8(agent, sender, data);
                return BehaveResult.Failure;
            default :
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Only reaches ref8.Reset if ref8 was ticked since its last reset.
    /// </summary>
    private void Reset8(IAgent agent, Tree sender, object data)
    {
        if (!rst8) { return; }
        ref8.Reset(agent, sender, data);
        rst8 = false;
    }

    /// <summary>
    /// Second step of Tick6: decorator 18, also given 10f, around the sequence Tick10.
    /// </summary>
    private BehaveResult Tick9(IAgent agent, Tree sender, object data)
    {
        rst9 = true;
        var result11 = sender.TickAgent(agent, 18, init9, sender, string.Empty, 10f, data);
        sender.LastTickedDecorator = 18;
        switch(result11)
        {
            case BehaveResult.Success :
                switch(Tick10(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset9(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure :
                        Reset9(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        init9 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure :
                Reset9(agent, sender, data);
                // A failing decorator 18 lets Tick6 finish with Success without ticking Tick10.
                return BehaveResult.Success;
            default :
                switch(Tick10(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset10(agent, sender, data);
                        init9 = false;
                        return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset10(agent, sender, data);
                        init9 = false;
                        return BehaveResult.Running;
                    default :
                        init9 = false;
                        return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets decorator 18, then Tick10 and everything under it.
    /// </summary>
    private void Reset9(IAgent agent, Tree sender, object data)
    {
        if (!rst9) { return; }
        init9 = true;
        sender.ResetAgent(agent, 18, sender, string.Empty, 10f, data);
        Reset10(agent, sender, data);
        rst9 = false;
    }

    /// <summary>
    /// Two-step sequence of Tick11 and Tick13, with its step kept in idx10, built the same way as
    /// Tick6.
    /// </summary>
    private BehaveResult Tick10(IAgent agent, Tree sender, object data)
    {
        rst10 = true;
        switch (idx10)
        {
            case 0 :
                switch(Tick11(agent, sender, data))
                {
                    case BehaveResult.Success :
                        ++idx10;
                        if (idx10 >= 2) { Reset10(agent, sender, data); return BehaveResult.Success; }
                        return BehaveResult.Running;
                    case BehaveResult.Failure :
                        // Failure of either step returns idx10 to 0 and fails the sequence, which
                        // Tick9 then passes up when decorator 18 has succeeded.
                        Reset10(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        return BehaveResult.Running;
                }
            case 1 :
                switch(Tick13(agent, sender, data))
                {
                    case BehaveResult.Success :
                        ++idx10;
                        if (idx10 >= 2) { Reset10(agent, sender, data); return BehaveResult.Success; }
                        return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset10(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        return BehaveResult.Running;
                }
            default :
                Reset10(agent, sender, data);
                return BehaveResult.Success;
        }
    }

    /// <summary>
    /// Puts idx10 back to 0 and resets both decorated children.
    /// </summary>
    private void Reset10(IAgent agent, Tree sender, object data)
    {
        if (!rst10) { return; }
        idx10 = 0;
        Reset11(agent, sender, data);
        Reset13(agent, sender, data);
        rst10 = false;
    }

    /// <summary>
    /// Decorator 19 with the argument 0.2f around the referenced tree in ref12, handled as in
    /// Tick1.
    /// </summary>
    private BehaveResult Tick11(IAgent agent, Tree sender, object data)
    {
        rst11 = true;
        var result14 = sender.TickAgent(agent, 19, init11, sender, string.Empty, 0.2f, data);
        sender.LastTickedDecorator = 19;
        switch(result14)
        {
            case BehaveResult.Success :
                switch(Tick12(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset11(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure :
                        Reset11(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        init11 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure :
                Reset11(agent, sender, data);
                return BehaveResult.Success;
            default :
                switch(Tick12(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset12(agent, sender, data);
                        init11 = false;
                        return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset12(agent, sender, data);
                        init11 = false;
                        return BehaveResult.Running;
                    default :
                        init11 = false;
                        return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets decorator 19 with the same 0.2f argument as the tick, then ref12 through Reset12.
    /// </summary>
    private void Reset11(IAgent agent, Tree sender, object data)
    {
        if (!rst11) { return; }
        init11 = true;
        sender.ResetAgent(agent, 19, sender, string.Empty, 0.2f, data);
        Reset12(agent, sender, data);
        rst11 = false;
    }

    /// <summary>
    /// Ticks the tree in ref12 and passes its result up; it finishes by resetting itself.
    /// </summary>
    private BehaveResult Tick12(IAgent agent, Tree sender, object data)
    {
        rst12 = true;
        var result15 = ref12.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref12.ActiveContext;
        switch(result15)
        {
            case BehaveResult.Success :
                Reset12(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure :
                Reset12(agent, sender, data);
                return BehaveResult.Failure;
            default :
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded by rst12, so ref12.Reset runs at most once per tick cycle.
    /// </summary>
    private void Reset12(IAgent agent, Tree sender, object data)
    {
        if (!rst12) { return; }
        ref12.Reset(agent, sender, data);
        rst12 = false;
    }

    /// <summary>
    /// Decorator 20, also given 0.2f, around the referenced tree in ref14. Its Failure counts as
    /// Success, so Tick10 can finish with its second step skipped.
    /// </summary>
    private BehaveResult Tick13(IAgent agent, Tree sender, object data)
    {
        rst13 = true;
        var result12 = sender.TickAgent(agent, 20, init13, sender, string.Empty, 0.2f, data);
        sender.LastTickedDecorator = 20;
        switch(result12)
        {
            case BehaveResult.Success :
                switch(Tick14(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset13(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure :
                        Reset13(agent, sender, data);
                        return BehaveResult.Failure;
                    default :
                        init13 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure :
                Reset13(agent, sender, data);
                return BehaveResult.Success;
            default :
                switch(Tick14(agent, sender, data))
                {
                    case BehaveResult.Success :
                        Reset14(agent, sender, data);
                        init13 = false;
                        return BehaveResult.Running;
                    case BehaveResult.Failure :
                        Reset14(agent, sender, data);
                        init13 = false;
                        return BehaveResult.Running;
                    default :
                        init13 = false;
                        return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets decorator 20 and then ref14 through Reset14.
    /// </summary>
    private void Reset13(IAgent agent, Tree sender, object data)
    {
        if (!rst13) { return; }
        init13 = true;
        sender.ResetAgent(agent, 20, sender, string.Empty, 0.2f, data);
        Reset14(agent, sender, data);
        rst13 = false;
    }

    /// <summary>
    /// Ticks the tree in ref14 and passes its result up, also updating activeContext.
    /// </summary>
    private BehaveResult Tick14(IAgent agent, Tree sender, object data)
    {
        rst14 = true;
        var result9 = ref14.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref14.ActiveContext;
        switch(result9)
        {
            case BehaveResult.Success :
                Reset14(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure :
                Reset14(agent, sender, data);
                return BehaveResult.Failure;
            default :
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Reaches ref14.Reset only if ref14 was ticked since its last reset.
    /// </summary>
    private void Reset14(IAgent agent, Tree sender, object data)
    {
        if (!rst14) { return; }
        ref14.Reset(agent, sender, data);
        rst14 = false;
    }

    /// <summary>
    /// Last root step: ticks the tree in ref15. Its Success moves idx0 to 5 and completes Tick0.
    /// </summary>
    private BehaveResult Tick15(IAgent agent, Tree sender, object data)
    {
        rst15 = true;
        var result18 = ref15.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref15.ActiveContext;
        switch(result18)
        {
            case BehaveResult.Success :
                Reset15(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure :
                Reset15(agent, sender, data);
                return BehaveResult.Failure;
            default :
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded like the other resets; Reset0 calls it last of the root's children.
    /// </summary>
    private void Reset15(IAgent agent, Tree sender, object data)
    {
        if (!rst15) { return; }
        ref15.Reset(agent, sender, data);
        rst15 = false;
    }
}
