/*
 * Runs a fixed behaviour tree for an agent, with each node written as a TickN/ResetN pair: TickN
 * evaluates the node and returns Success, Failure or Running, and ResetN returns it and its
 * children to their starting state. Sequences (0, 3, 7, 14) step through children by index.
 * Decorators (1, 4, 5, 8, 9, 12, 16) call sender.TickAgent with an id and then tick one child.
 * Actions (13, 15) report TickAgent's result, and nodes 2, 6, 10 and 11 delegate to referenced
 * subtrees. Every TickN sets rstN, and ResetN does nothing unless rstN is set, so resets cascade
 * only through nodes ticked since their last reset.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricC1T4 : Tree
{
    /// <summary>
    /// Sequence of two children: Tick1, the decorator over the inner sequence Tick3, and then
    /// Tick2, a referenced subtree. A child failure resets the whole sequence and fails it. Running
    /// is passed up with idx0 unchanged, so the same child is ticked again on the next call.
    /// </summary>
    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        // Marks this node as touched so that Reset0 does real work. Without it, a later reset
        // would skip idx0 and the children and leave the sequence part-way through.
        rst0 = true;
        
        switch (idx0)
        {
            case 0:
                switch (Tick1(agent, sender, data))
                {
                    case BehaveResult.Failure:
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                // Success falls out of the inner switch to advance to the next child.
                break;
            case 1:
                switch (Tick2(agent, sender, data))
                {
                    case BehaveResult.Failure:
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                break;
            // Only reached if idx0 is 2 or more on entry; the node resets and counts as already
            // finished.
            default:
                Reset0(agent, sender, data);
                return BehaveResult.Success;
        }
        
        // For example, with idx0 at 0, Tick1 succeeds, idx0 becomes 1 and the call returns
        // Running; on the next call Tick2 succeeds, idx0 becomes 2, and the sequence resets and
        // succeeds.
        idx0++;
        
        if (idx0 >= 2)
        {
            Reset0(agent, sender, data);
            return BehaveResult.Success;
        }
        
        return idx0 - 1 == 1 ? Tick0(agent, sender, data) : BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the sequence index and both children. The rst0 guard makes repeated resets cheap and
    /// keeps ResetAgent from being called for subtrees that have not run since their last reset.
    /// </summary>
    private void Reset0(IAgent agent, Tree sender, object data)
    {
        if (!rst0)
        {
            return;
        }
        
        idx0 = 0;
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node with id 18 and 0f as its float argument, wrapping the sequence Tick3.
    /// TickAgent's answer decides whether and how the child runs. Success runs the child and passes
    /// its result up. Failure skips the child but reports Success, so the parent sequence moves on.
    /// Running keeps ticking the child and reports Running.
    /// </summary>
    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        // init1 is true on the first tick after a reset and false on later ticks while this node
        // keeps running. It returns to true only in Reset1.
        BehaveResult result1 = sender.TickAgent(agent, 18, init1, sender, string.Empty, 0f, data);
        sender.LastTickedDecorator = 18;
        switch (result1)
        {
            case BehaveResult.Success:
                switch (Tick3(agent, sender, data))
                {
                    case BehaveResult.Success:
                        Reset1(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset1(agent, sender, data);
                        return BehaveResult.Failure;
                    default:
                        init1 = false;
                        return BehaveResult.Running;
                }
            // A failing decorator is turned into Success, so Tick0 carries on to Tick2 instead of
            // failing.
            case BehaveResult.Failure:
                Reset1(agent, sender, data);
                return BehaveResult.Success;
            default:
                // While the decorator reports Running, the child is still ticked. If the child
                // finishes, only the child is reset, so it starts again from its first step on the
                // next tick. For example, if Tick3 succeeds here, Reset3 sets idx3 back to 0 and
                // Tick4 runs next time.
                switch (Tick3(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset3(agent, sender, data);
                        break;
                }
                init1 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Sets init1 back to true, tells sender to reset decorator 18 with the same arguments it was
    /// ticked with, then cascades to the child sequence.
    /// </summary>
    private void Reset1(IAgent agent, Tree sender, object data)
    {
        if (!rst1)
        {
            return;
        }
        
        init1 = true;
        sender.ResetAgent(agent, 18, sender, string.Empty, 0f, data);
        Reset3(agent, sender, data);
        rst1 = false;
    }
        
    /// <summary>
    /// Delegates to the referenced subtree ref2 and passes its result up. The subtree is reset as
    /// soon as it finishes, so the next tick starts it from the beginning.
    /// </summary>
    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        rst2 = true;
        BehaveResult result = ref2.Tick(agent, sender, data);
        // activeContext is overwritten on every tick of any referenced subtree, so it holds the
        // context of whichever of ref2, ref6, ref10 or ref11 was ticked last.
        activeContext = (BLBehaviourLibraryPrehistoric.ContextType)ref2.ActiveContext;
        switch (result)
        {
            case BehaveResult.Success:
                Reset2(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(agent, sender, data);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref2 only if it was ticked since its last reset.
    /// </summary>
    private void Reset2(IAgent agent, Tree sender, object data)
    {
        if (!rst2)
        {
            return;
        }
        
        ref2.Reset(agent, sender, data);
        rst2 = false;
    }

    /// <summary>
    /// Two-step sequence: decorator Tick4 (id 19), then decorator Tick5 (id 21). It behaves like
    /// Tick0: a failing child resets and fails the sequence, and Running keeps idx3 where it is.
    /// </summary>
    private BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        rst3 = true;
        switch (idx3)
        {
            case 0:
                switch (Tick4(agent, sender, data))
                {
                    case BehaveResult.Failure:
                        Reset3(agent, sender, data);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                break;
            case 1:
                switch (Tick5(agent, sender, data))
                {
                    case BehaveResult.Failure:
                        Reset3(agent, sender, data);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                break;
            default:
                Reset3(agent, sender, data);
                return BehaveResult.Success;
        }
        
        // After a success, idx3 moves to the next child. With two children, reaching 2 means both
        // have succeeded.
        idx3++;
        
        if (idx3 >= 2)
        {
            Reset3(agent, sender, data);
            return BehaveResult.Success;
        }
        
        // After the first child succeeds the call returns Running, and Tick5 is first ticked on
        // the following call.
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Cascades into both decorators. Each is reset only if it was ticked since its last reset,
    /// because of their own rst flags.
    /// </summary>
    private void Reset3(IAgent agent, Tree sender, object data)
    {
        if (!rst3)
        {
            return;
        }
        
        idx3 = 0;
        Reset4(agent, sender, data);
        Reset5(agent, sender, data);
        rst3 = false;
    }

    /// <summary>
    /// Decorator with id 19 and a float argument of 15f over the sequence Tick14. Its result
    /// mapping is the same as Tick1's: decorator Failure becomes Success, and decorator Running
    /// keeps re-ticking the child.
    /// </summary>
    private BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        rst4 = true;
        BehaveResult result1 = sender.TickAgent(agent, 19, init4, sender, string.Empty, 15f, data);
        sender.LastTickedDecorator = 19;
        switch (result1)
        {
            case BehaveResult.Success:
                switch (Tick14(agent, sender, data))
                {
                    case BehaveResult.Success:
                        Reset4(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset4(agent, sender, data);
                        return BehaveResult.Failure;
                    default:
                        init4 = false;
                        return BehaveResult.Running;
                }
            // Failure of decorator 19 lets Tick3 skip ahead to Tick5.
            case BehaveResult.Failure:
                Reset4(agent, sender, data);
                return BehaveResult.Success;
            default:
                switch (Tick14(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset14(agent, sender, data);
                        break;
                }
                init4 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// The ResetAgent arguments mirror those passed to TickAgent in Tick4: id 19 and 15f.
    /// </summary>
    private void Reset4(IAgent agent, Tree sender, object data)
    {
        if (!rst4)
        {
            return;
        }
        
        init4 = true;
        sender.ResetAgent(agent, 19, sender, string.Empty, 15f, data);
        Reset14(agent, sender, data);
        rst4 = false;
    }
        
    /// <summary>
    /// Decorator with id 21 and 15f over decorator Tick16. It is the second step of Tick3, so it is
    /// reached only after Tick4 has reported Success.
    /// </summary>
    private BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        rst5 = true;
        BehaveResult result1 = sender.TickAgent(agent, 21, init5, sender, string.Empty, 15f, data);
        sender.LastTickedDecorator = 21;
        switch (result1)
        {
            case BehaveResult.Success:
                switch (Tick16(agent, sender, data))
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
            case BehaveResult.Failure:
                Reset5(agent, sender, data);
                return BehaveResult.Success;
            default:
                switch (Tick16(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset16(agent, sender, data);
                        break;
                }
                init5 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 21 and, through Reset16, the whole chain below it down to the three-step
    /// sequence Tick7.
    /// </summary>
    private void Reset5(IAgent agent, Tree sender, object data)
    {
        if (!rst5)
        {
            return;
        }
        
        init5 = true;
        sender.ResetAgent(agent, 21, sender, string.Empty, 15f, data);
        Reset16(agent, sender, data);
        rst5 = false;
    }
        
    /// <summary>
    /// Referenced subtree ref6, the only child of decorator Tick12. It is reset when it finishes
    /// and copies its ActiveContext into activeContext on every tick.
    /// </summary>
    private BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        rst6 = true;
        BehaveResult result = ref6.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryPrehistoric.ContextType)ref6.ActiveContext;
        switch (result)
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
    
    private void Reset6(IAgent agent, Tree sender, object data)
    {
        if (!rst6)
        {
            return;
        }
        
        ref6.Reset(agent, sender, data);
        rst6 = false;
    }

    /// <summary>
    /// Three-step sequence: action Tick15, then decorator Tick8, then decorator Tick9. Each step
    /// must succeed before the next is ticked on a later call. A failure at any step resets all
    /// three and fails the sequence.
    /// </summary>
    private BehaveResult Tick7(IAgent agent, Tree sender, object data)
    {
        rst7 = true;
        switch (idx7)
        {
            case 0:
                switch (Tick15(agent, sender, data))
                {
                    case BehaveResult.Failure:
                        Reset7(agent, sender, data);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                break;
            case 1:
                switch (Tick8(agent, sender, data))
                {
                    case BehaveResult.Failure:
                        Reset7(agent, sender, data);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                break;
            // The third step, reached after two earlier calls have each ended with a success that
            // advanced idx7.
            case 2:
                switch (Tick9(agent, sender, data))
                {
                    case BehaveResult.Failure:
                        Reset7(agent, sender, data);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                break;
            default:
                Reset7(agent, sender, data);
                return BehaveResult.Success;
        }
        
        // For example, with idx7 at 2, Tick9 succeeds, idx7 becomes 3, the check below resets the
        // sequence, and Tick7 reports Success.
        idx7++;
        
        if (idx7 >= 3)
        {
            Reset7(agent, sender, data);
            return BehaveResult.Success;
        }
        
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the children in step order: 15, then 8, then 9.
    /// </summary>
    private void Reset7(IAgent agent, Tree sender, object data)
    {
        if (!rst7)
        {
            return;
        }
        
        idx7 = 0;
        Reset15(agent, sender, data);
        Reset8(agent, sender, data);
        Reset9(agent, sender, data);
        rst7 = false;
    }

    /// <summary>
    /// Decorator with id 22 and 0.3f over the subtree node Tick10. Its result mapping is the same
    /// as Tick1's.
    /// </summary>
    private BehaveResult Tick8(IAgent agent, Tree sender, object data)
    {
        rst8 = true;
        // init8 tells TickAgent whether this is the first tick since Reset8. It stays false while
        // the node keeps returning Running.
        BehaveResult result1 = sender.TickAgent(agent, 22, init8, sender, string.Empty, 0.3f, data);
        sender.LastTickedDecorator = 22;
        switch (result1)
        {
            case BehaveResult.Success:
                switch (Tick10(agent, sender, data))
                {
                    case BehaveResult.Success:
                        Reset8(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset8(agent, sender, data);
                        return BehaveResult.Failure;
                    default:
                        init8 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset8(agent, sender, data);
                return BehaveResult.Success;
            default:
                switch (Tick10(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset10(agent, sender, data);
                        break;
                }
                init8 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 22 and its child subtree ref10 through Reset10.
    /// </summary>
    private void Reset8(IAgent agent, Tree sender, object data)
    {
        if (!rst8)
        {
            return;
        }
        
        init8 = true;
        sender.ResetAgent(agent, 22, sender, string.Empty, 0.3f, data);
        Reset10(agent, sender, data);
        rst8 = false;
    }
        
    /// <summary>
    /// Decorator with id 23 and 0.3f over the subtree node Tick11. It is the last step of Tick7, so
    /// its Success completes that sequence.
    /// </summary>
    private BehaveResult Tick9(IAgent agent, Tree sender, object data)
    {
        rst9 = true;
        BehaveResult result1 = sender.TickAgent(agent, 23, init9, sender, string.Empty, 0.3f, data);
        sender.LastTickedDecorator = 23;
        switch (result1)
        {
            case BehaveResult.Success:
                switch (Tick11(agent, sender, data))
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
                switch (Tick11(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset11(agent, sender, data);
                        break;
                }
                init9 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 23 and its child subtree ref11.
    /// </summary>
    private void Reset9(IAgent agent, Tree sender, object data)
    {
        if (!rst9)
        {
            return;
        }
        
        init9 = true;
        sender.ResetAgent(agent, 23, sender, string.Empty, 0.3f, data);
        Reset11(agent, sender, data);
        rst9 = false;
    }
        
    /// <summary>
    /// Runs ref10 and copies its context into activeContext. A finished run resets ref10 so it can
    /// start over.
    /// </summary>
    private BehaveResult Tick10(IAgent agent, Tree sender, object data)
    {
        rst10 = true;
        BehaveResult result = ref10.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryPrehistoric.ContextType)ref10.ActiveContext;
        switch (result)
        {
            case BehaveResult.Success:
                Reset10(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset10(agent, sender, data);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    private void Reset10(IAgent agent, Tree sender, object data)
    {
        if (!rst10)
        {
            return;
        }
        
        ref10.Reset(agent, sender, data);
        rst10 = false;
    }
        
    /// <summary>
    /// Runs ref11 and copies its context into activeContext. It is reset when it finishes.
    /// </summary>
    private BehaveResult Tick11(IAgent agent, Tree sender, object data)
    {
        rst11 = true;
        BehaveResult result = ref11.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryPrehistoric.ContextType)ref11.ActiveContext;
        switch (result)
        {
            case BehaveResult.Success:
                Reset11(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset11(agent, sender, data);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    private void Reset11(IAgent agent, Tree sender, object data)
    {
        if (!rst11)
        {
            return;
        }
        
        ref11.Reset(agent, sender, data);
        rst11 = false;
    }

    /// <summary>
    /// Decorator with id 25 and 0f over the subtree node Tick6. It is the second step of sequence
    /// Tick14. Failure of the decorator becomes Success, which completes Tick14.
    /// </summary>
    private BehaveResult Tick12(IAgent agent, Tree sender, object data)
    {
        rst12 = true;
        BehaveResult result1 = sender.TickAgent(agent, 25, init12, sender, string.Empty, 0f, data);
        sender.LastTickedDecorator = 25;
        switch (result1)
        {
            case BehaveResult.Success:
                switch (Tick6(agent, sender, data))
                {
                    case BehaveResult.Success:
                        Reset12(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset12(agent, sender, data);
                        return BehaveResult.Failure;
                    default:
                        init12 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset12(agent, sender, data);
                return BehaveResult.Success;
            default:
                switch (Tick6(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset6(agent, sender, data);
                        break;
                }
                init12 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 25 for this node's position, then the ref6 subtree.
    /// </summary>
    private void Reset12(IAgent agent, Tree sender, object data)
    {
        if (!rst12)
        {
            return;
        }
        
        init12 = true;
        sender.ResetAgent(agent, 25, sender, string.Empty, 0f, data);
        Reset6(agent, sender, data);
        rst12 = false;
    }
        
    /// <summary>
    /// Action node: TickAgent with id 14 supplies the result directly, and there is no child. It
    /// records 14 in LastTickedAction rather than LastTickedDecorator.
    /// </summary>
    private BehaveResult Tick13(IAgent agent, Tree sender, object data)
    {
        rst13 = true;
        BehaveResult result = sender.TickAgent(agent, 14, init13, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 14;
        // init13 becomes false while the action runs, so later ticks are not treated as a first
        // tick. It becomes true again once the action finishes.
        init13 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset13(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset13(agent, sender, data);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets the action's state in sender with the same id and arguments used to tick it.
    /// </summary>
    private void Reset13(IAgent agent, Tree sender, object data)
    {
        if (!rst13)
        {
            return;
        }
        
        init13 = true;
        sender.ResetAgent(agent, 14, sender, string.Empty, 0f, data);
        rst13 = false;
    }

    /// <summary>
    /// Two-step sequence: action Tick13, then decorator Tick12. If the action fails, the sequence
    /// fails without reaching the decorator.
    /// </summary>
    private BehaveResult Tick14(IAgent agent, Tree sender, object data)
    {
        rst14 = true;
        switch (idx14)
        {
            case 0:
                switch (Tick13(agent, sender, data))
                {
                    case BehaveResult.Failure:
                        Reset14(agent, sender, data);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                break;
            case 1:
                switch (Tick12(agent, sender, data))
                {
                    case BehaveResult.Failure:
                        Reset14(agent, sender, data);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                break;
            default:
                Reset14(agent, sender, data);
                return BehaveResult.Success;
        }
        
        idx14++;
        
        if (idx14 >= 2)
        {
            Reset14(agent, sender, data);
            return BehaveResult.Success;
        }
        
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the index, the action and the decorator. Each call does nothing unless its node was
    /// ticked since its last reset.
    /// </summary>
    private void Reset14(IAgent agent, Tree sender, object data)
    {
        if (!rst14)
        {
            return;
        }
        
        idx14 = 0;
        Reset13(agent, sender, data);
        Reset12(agent, sender, data);
        rst14 = false;
    }

    /// <summary>
    /// A second action node that also uses id 14, with its own init15 and rst15 state. It is the
    /// first step of Tick7 and runs independently of Tick13.
    /// </summary>
    private BehaveResult Tick15(IAgent agent, Tree sender, object data)
    {
        rst15 = true;
        // init15 is passed as true on the first tick after a reset. It stays false only while this
        // action keeps returning Running.
        BehaveResult result = sender.TickAgent(agent, 14, init15, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 14;
        init15 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset15(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset15(agent, sender, data);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets action id 14 in sender for this node's position in the tree.
    /// </summary>
    private void Reset15(IAgent agent, Tree sender, object data)
    {
        if (!rst15)
        {
            return;
        }
        
        init15 = true;
        sender.ResetAgent(agent, 14, sender, string.Empty, 0f, data);
        rst15 = false;
    }
        
    /// <summary>
    /// Decorator with id 25 and 0f over the sequence Tick7. It uses the same id and arguments as
    /// Tick12 but has its own init16 and rst16 state. Decorator Running keeps re-ticking Tick7 and
    /// restarts it from its first step whenever it finishes.
    /// </summary>
    private BehaveResult Tick16(IAgent agent, Tree sender, object data)
    {
        rst16 = true;
        BehaveResult result1 = sender.TickAgent(agent, 25, init16, sender, string.Empty, 0f, data);
        sender.LastTickedDecorator = 25;
        switch (result1)
        {
            case BehaveResult.Success:
                switch (Tick7(agent, sender, data))
                {
                    case BehaveResult.Success:
                        Reset16(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset16(agent, sender, data);
                        return BehaveResult.Failure;
                    default:
                        init16 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset16(agent, sender, data);
                return BehaveResult.Success;
            default:
                switch (Tick7(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset7(agent, sender, data);
                        break;
                }
                init16 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 25 for this position, then the three-step sequence Tick7 and all of its
    /// children.
    /// </summary>
    private void Reset16(IAgent agent, Tree sender, object data)
    {
        if (!rst16)
        {
            return;
        }
        
        init16 = true;
        sender.ResetAgent(agent, 25, sender, string.Empty, 0f, data);
        Reset7(agent, sender, data);
        rst16 = false;
    }
}
